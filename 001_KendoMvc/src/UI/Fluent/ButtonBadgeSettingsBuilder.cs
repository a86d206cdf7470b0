/*
 * Fills in the badge settings of a Button one property at a time. The constructor keeps the
 * settings object it is handed, and each method writes one value into it and returns the same
 * builder so calls can be chained. The icon can be set in two ways: a plain name through
 * Icon(string), or a nested builder over IconSettings through Icon(Action). Repeating a call
 * replaces the value the earlier call set.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets the badge of a Button.
    /// </summary>
    public class ButtonBadgeSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Assigned once in the constructor and never checked for null, so a null settings object
        /// fails at the first setter called.
        /// </summary>
        private readonly ButtonBadgeSettings container;

        public ButtonBadgeSettingsBuilder(ButtonBadgeSettings settings)
        {
            container = settings;
        }

        public ButtonBadgeSettingsBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// Any double is accepted; this builder does no range check and does not compare it with
        /// Text.
        /// </summary>
        public ButtonBadgeSettingsBuilder Max(double value)
        {
            container.Max = value;
            return this;
        }

        public ButtonBadgeSettingsBuilder Align(BadgeAlign value)
        {
            container.Align = value;
            return this;
        }

        public ButtonBadgeSettingsBuilder Position(BadgePosition value)
        {
            container.Position = value;
            return this;
        }

        public ButtonBadgeSettingsBuilder ThemeColor(BadgeColor value)
        {
            container.ThemeColor = value;
            return this;
        }

        public ButtonBadgeSettingsBuilder Fill(BadgeFill value)
        {
            container.Fill = value;
            return this;
        }

        public ButtonBadgeSettingsBuilder Size(BadgeSize value)
        {
            container.Size = value;
            return this;
        }

        public ButtonBadgeSettingsBuilder Rounded(Rounded value)
        {
            container.Rounded = value;
            return this;
        }

        public ButtonBadgeSettingsBuilder CutoutBorder(bool value)
        {
            container.CutoutBorder = value;
            return this;
        }

        public ButtonBadgeSettingsBuilder Encoded(bool value)
        {
            container.Encoded = value;
            return this;
        }

        public ButtonBadgeSettingsBuilder Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        /// <summary>
        /// The callback runs before this method returns and edits IconSettings only. Unlike
        /// ButtonBuilder.Icon(Action), it does not clear a name set through Icon(string), so both
        /// can be present. A null callback throws NullReferenceException.
        /// </summary>
        public ButtonBadgeSettingsBuilder Icon(Action<ButtonBadgeIconSettingsBuilder> configurator)
        {
            configurator(new ButtonBadgeIconSettingsBuilder(container.IconSettings));
            return this;
        }

        /// <summary>
        /// Template, TemplateId and TemplateHandler are three separate properties, and setting one
        /// does not clear the others.
        /// </summary>
        public ButtonBadgeSettingsBuilder Template(string value)
        {
            container.Template = value;
            return this;
        }

        public ButtonBadgeSettingsBuilder TemplateId(string value)
        {
            container.TemplateId = value;
            return this;
        }

        public ButtonBadgeSettingsBuilder TemplateHandler(string value)
        {
            container.TemplateHandler = value;
            return this;
        }

        public ButtonBadgeSettingsBuilder Visible(bool value)
        {
            container.Visible = value;
            return this;
        }

        public ButtonBadgeSettingsBuilder Enabled(bool value)
        {
            container.Enabled = value;
            return this;
        }
    }
}
