/*
 * Fluent builder for a ToggleButton component inherited through WidgetBuilderBase. Each method
 * writes one component property and returns this, so calls chain. Appearance options such as size,
 * rounding, fill and theme colour are enum values. Icon, image and sprite settings are separate
 * string properties that are set independently. Content writes into the component's Template.Html
 * rather than a property of its own, and Badge hands the Badge settings to a nested builder inside
 * a lambda.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a ToggleButton; each call overwrites the value an earlier call set.
    /// </summary>
    public class ToggleButtonBuilder : WidgetBuilderBase<ToggleButton, ToggleButtonBuilder>, IHideObjectMembers
    {
        public ToggleButtonBuilder(ToggleButton component)
            : base(component)
        {
        }

        /// <summary>
        /// The group name is stored as given; this builder does not coordinate Selected across
        /// buttons that share a group.
        /// </summary>
        public ToggleButtonBuilder Group(string value)
        {
            Component.Group = value;
            return this;
        }

        public ToggleButtonBuilder Selected(bool value)
        {
            Component.Selected = value;
            return this;
        }

        public ToggleButtonBuilder Size(ButtonSize value)
        {
            Component.Size = value;
            return this;
        }

        public ToggleButtonBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public ToggleButtonBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public ToggleButtonBuilder ThemeColor(ThemeColor value)
        {
            Component.ThemeColor = value;
            return this;
        }

        /// <summary>
        /// Icon, EndIcon, IconClass, ImageUrl and SpriteCssClass each set their own property, and
        /// setting one does not clear the others.
        /// </summary>
        public ToggleButtonBuilder Icon(string value)
        {
            Component.Icon = value;
            return this;
        }

        public ToggleButtonBuilder EndIcon(string value)
        {
            Component.EndIcon = value;
            return this;
        }

        public ToggleButtonBuilder IconClass(string value)
        {
            Component.IconClass = value;
            return this;
        }

        public ToggleButtonBuilder ImageUrl(string value)
        {
            Component.ImageUrl = value;
            return this;
        }

        public ToggleButtonBuilder SpriteCssClass(string value)
        {
            Component.SpriteCssClass = value;
            return this;
        }

        public ToggleButtonBuilder Enable(bool value)
        {
            Component.Enable = value;
            return this;
        }

        public ToggleButtonBuilder Tag(string value)
        {
            Component.Tag = value;
            return this;
        }

        /// <summary>
        /// Writes through the Template object, so that object must already exist when this runs;
        /// the HTML string is stored as is.
        /// </summary>
        public ToggleButtonBuilder Content(string value)
        {
            Component.Template.Html = value;
            return this;
        }

        /// <summary>
        /// The lambda runs at once against the component's Badge settings, before Badge returns.
        /// </summary>
        public ToggleButtonBuilder Badge(Action<ToggleButtonBadgeSettingsBuilder> configurator)
        {
            configurator(new ToggleButtonBadgeSettingsBuilder(Component.Badge));
            return this;
        }
    }
}
