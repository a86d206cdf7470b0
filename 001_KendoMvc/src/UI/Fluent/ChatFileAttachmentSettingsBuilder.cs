/*
 * Configures the chat's file attachment button: fill mode, rounding, size, theme color, icon, the
 * Multiple and Accept values and nested restrictions. Simple setters overwrite one property on the
 * wrapped ChatFileAttachmentSettings. The Action overloads hand a child builder over an existing
 * sub-object and run it at once, so those sub-objects must already exist. Every method returns
 * this for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChatFileAttachmentSettingsBuilder : IHideObjectMembers
    {
        private readonly ChatFileAttachmentSettings container;

        public ChatFileAttachmentSettingsBuilder(ChatFileAttachmentSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the plain icon name; the overload below edits IconSettings instead, so the two do
        /// not replace each other.
        /// </summary>
        public ChatFileAttachmentSettingsBuilder Icon(string icon)
        {
            container.Icon = icon;

            return this;
        }

        public ChatFileAttachmentSettingsBuilder Icon(Action<ChatFileAttachmentIconSettingsBuilder> configurator)
        {
            configurator(new ChatFileAttachmentIconSettingsBuilder(container.IconSettings));

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatFileAttachmentSettingsBuilder FillMode(ButtonFillMode value)
        {
            container.FillMode = value;

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatFileAttachmentSettingsBuilder Rounded(Rounded value)
        {
            container.Rounded = value;

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatFileAttachmentSettingsBuilder Size(ComponentSize value)
        {
            container.Size = value;

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatFileAttachmentSettingsBuilder ThemeColor(ThemeColor value)
        {
            container.ThemeColor = value;

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatFileAttachmentSettingsBuilder Multiple(bool value)
        {
            container.Multiple = value;

            return this;
        }

        /// <summary>
        /// Stored verbatim; no parsing or validation of the string happens here.
        /// </summary>
        [System.ComponentModel.Description("")]
        public ChatFileAttachmentSettingsBuilder Accept(string value)
        {
            container.Accept = value;

            return this;
        }

        /// <summary>
        /// A null configurator throws when invoked, and repeated calls edit the same Restrictions
        /// instance, so later values overwrite earlier ones field by field.
        /// </summary>
        public ChatFileAttachmentSettingsBuilder Restrictions(Action<ChatFileAttachmentRestrictionsSettingsBuilder> configurator)
        {
            configurator(new ChatFileAttachmentRestrictionsSettingsBuilder(container.Restrictions));

            return this;
        }
    }
}
