/*
 * Configures a Button widget through chained calls. Each call writes one property of Component,
 * the widget held by WidgetBuilderBase, and returns the builder. Badge and the callback form of
 * Icon are different: they hand a nested builder to an action supplied by the caller, and that
 * action runs at once.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a Button; each call overwrites the value an earlier call set.
    /// </summary>
    public class ButtonBuilder : WidgetBuilderBase<Button, ButtonBuilder>, IHideObjectMembers
    {
        public ButtonBuilder(Button component)
            : base(component)
        {
        }

        public ButtonBuilder Content(string value)
        {
            Component.Content = value;
            return this;
        }

        public ButtonBuilder Enable(bool value)
        {
            Component.Enable = value;
            return this;
        }

        public ButtonBuilder Icon(string value)
        {
            Component.Icon = value;
            return this;
        }

        public ButtonBuilder EndIcon(string value)
        {
            Component.EndIcon = value;
            return this;
        }

        public ButtonBuilder IconClass(string value)
        {
            Component.IconClass = value;
            return this;
        }

        public ButtonBuilder ImageUrl(string value)
        {
            Component.ImageUrl = value;
            return this;
        }

        public ButtonBuilder SpriteCssClass(string value)
        {
            Component.SpriteCssClass = value;
            return this;
        }

        public ButtonBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public ButtonBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public ButtonBuilder FillMode(ButtonFillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public ButtonBuilder ThemeColor(ThemeColor value)
        {
            Component.ThemeColor = value;
            return this;
        }

        /// <summary>
        /// The badge builder wraps Component.Badge, and the callback runs before this method
        /// returns. A null callback throws NullReferenceException.
        /// </summary>
        public ButtonBuilder Badge(Action<ButtonBadgeSettingsBuilder> configurator)
        {
            configurator(new ButtonBadgeSettingsBuilder(Component.Badge));
            return this;
        }

        public ButtonBuilder Icon(Action<ButtonIconSettingsBuilder> configurator)
        {
            // Clears any name stored by an earlier Icon(string) call before the icon settings are
            // configured, so after Icon("x").Icon(cfg) the name is null. In the reverse order,
            // Icon(cfg).Icon("x"), the name is stored again.
            Component.Icon = null;
            configurator(new ButtonIconSettingsBuilder(Component.IconSettings));
            return this;
        }

        public ButtonBuilder Tag(string value)
        {
            Component.Tag = value;
            return this;
        }
    }
}
