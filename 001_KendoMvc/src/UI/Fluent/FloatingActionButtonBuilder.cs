/*
 * Configures a FloatingActionButton. Plain options are copied onto the component held by the base
 * builder, while the alignment offset, the items, the events and the icon settings are configured
 * by passing a configurator a builder over the component's own sub-object or collection. Every
 * method returns the same builder, so calls can chain in any order. The two Icon overloads are
 * linked: the configurator form clears the plain icon name before filling the icon settings, while
 * the string form sets only the name.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a FloatingActionButton; each call overwrites the value an earlier call set.
    /// </summary>
    public class FloatingActionButtonBuilder : WidgetBuilderBase<FloatingActionButton, FloatingActionButtonBuilder>, IHideObjectMembers
    {
        public FloatingActionButtonBuilder(FloatingActionButton component)
            : base(component)
        {
        }

        public FloatingActionButtonBuilder Text(string value)
        {
            Component.Text = value;
            return this;
        }

        public FloatingActionButtonBuilder Icon(string value)
        {
            Component.Icon = value;
            return this;
        }

        public FloatingActionButtonBuilder Enabled(bool value)
        {
            Component.Enabled = value;
            return this;
        }

        public FloatingActionButtonBuilder Visible(bool value)
        {
            Component.Visible = value;
            return this;
        }

        public FloatingActionButtonBuilder Align(string value)
        {
            Component.Align = value;
            return this;
        }

        public FloatingActionButtonBuilder AppendTo(string value)
        {
            Component.AppendTo = value;
            return this;
        }

        public FloatingActionButtonBuilder AlignOffset(Action<FloatingActionButtonAlignOffsetBuilder> configurator)
        {
            // The offset builder edits Component.AlignOffset in place; the object itself is not
            // replaced, so a repeated call works on the same offset settings.
            configurator(new FloatingActionButtonAlignOffsetBuilder(Component.AlignOffset));
            return this;
        }

        public FloatingActionButtonBuilder PositionMode(FloatingActionButtonPositionMode value)
        {
            Component.PositionMode = value;
            return this;
        }

        public FloatingActionButtonBuilder Size(FloatingActionButtonSize value)
        {
            Component.Size = value;
            return this;
        }

        public FloatingActionButtonBuilder Rounded(FloatingActionButtonRounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public FloatingActionButtonBuilder FillMode(FloatingActionButtonFillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public FloatingActionButtonBuilder ThemeColor(FloatingActionButtonThemeColor value)
        {
            Component.ThemeColor = value;
            return this;
        }

        public FloatingActionButtonBuilder Items(Action<FloatingActionButtonItemFactory> configurator)
        {
            // The factory is given the component's own Items collection, so each Items call works
            // on that same collection rather than a new one.
            configurator(new FloatingActionButtonItemFactory(Component.Items));
            return this;
        }

        public FloatingActionButtonBuilder Events(Action<FloatingActionButtonEventBuilder> configurator)
        {
            configurator(new FloatingActionButtonEventBuilder(Component.Events));
            return this;
        }

        public FloatingActionButtonBuilder Icon(Action<FloatingActionButtonIconSettingsBuilder> configurator)
        {
            // Clearing the name first leaves the icon settings as the only icon source once this
            // overload is used; calling Icon(string) afterwards sets the name again without
            // touching IconSettings.
            Component.Icon = null;
            configurator(new FloatingActionButtonIconSettingsBuilder(Component.IconSettings));
            return this;
        }
    }
}
