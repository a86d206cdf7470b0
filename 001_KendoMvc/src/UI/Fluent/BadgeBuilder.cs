/*
 * Sets the display options of a Badge component by writing directly to its properties, returning
 * the builder after each call. Text, Template, TemplateId and TemplateHandler are separate
 * properties, and none of these setters clears the others. The icon can be set either as a plain
 * string or through IconSettings, and the delegate form clears the string first.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a Badge; each call overwrites the value an earlier call set.
    /// </summary>
    public class BadgeBuilder : WidgetBuilderBase<Badge, BadgeBuilder>, IHideObjectMembers
    {
        public BadgeBuilder(Badge component)
            : base(component)
        {
        }

        public BadgeBuilder Text(string value)
        {
            Component.Text = value;
            return this;
        }

        /// <summary>
        /// Max is a double and is stored without range checks.
        /// </summary>
        public BadgeBuilder Max(double value)
        {
            Component.Max = value;
            return this;
        }

        public BadgeBuilder Align(BadgeAlign value)
        {
            Component.Align = value;
            return this;
        }

        public BadgeBuilder Position(BadgePosition value)
        {
            Component.Position = value;
            return this;
        }

        public BadgeBuilder ThemeColor(BadgeColor value)
        {
            Component.ThemeColor = value;
            return this;
        }

        public BadgeBuilder FillMode(BadgeFill value)
        {
            // The method is named FillMode, but the component property is Fill, typed BadgeFill
            // rather than the shared FillMode enum.
            Component.Fill = value;
            return this;
        }

        public BadgeBuilder Size(BadgeSize value)
        {
            Component.Size = value;
            return this;
        }

        public BadgeBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public BadgeBuilder CutoutBorder(bool value)
        {
            Component.CutoutBorder = value;
            return this;
        }

        public BadgeBuilder Encoded(bool value)
        {
            // Only the flag is stored; no encoding happens in this builder.
            Component.Encoded = value;
            return this;
        }

        public BadgeBuilder Visible(bool value)
        {
            Component.Visible = value;
            return this;
        }

        public BadgeBuilder Icon(string value)
        {
            Component.Icon = value;
            return this;
        }

        public BadgeBuilder Icon(Action<BadgeIconSettingsBuilder> configurator)
        {
            // Clearing the string first leaves only the settings object to describe the icon
            // afterward. The reverse is not done, so calling Icon(string) after this leaves
            // IconSettings as it was.
            Component.Icon = null;
            configurator(new BadgeIconSettingsBuilder(Component.IconSettings));
            return this;
        }

        public BadgeBuilder Template(string value)
        {
            Component.Template = value;
            return this;
        }

        public BadgeBuilder TemplateId(string value)
        {
            Component.TemplateId = value;
            return this;
        }

        public BadgeBuilder TemplateHandler(string value)
        {
            Component.TemplateHandler = value;
            return this;
        }
    }
}
