/*
 * Configures the message box's file-select button: an enable flag, multiple selection, the Accept
 * string and nested restrictions. Setters overwrite one property on the wrapped
 * ChatMessageBoxFileSelectButtonSettings and return the builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChatMessageBoxFileSelectButtonSettingsBuilder : IHideObjectMembers
    {
        private readonly ChatMessageBoxFileSelectButtonSettings container;

        public ChatMessageBoxFileSelectButtonSettingsBuilder(ChatMessageBoxFileSelectButtonSettings settings)
        {
            container = settings;
        }

        [System.ComponentModel.Description("")]
        public ChatMessageBoxFileSelectButtonSettingsBuilder Enable(bool value)
        {
            container.Enable = value;

            return this;
        }

        /// <summary>
        /// Runs the configurator at once on the existing Restrictions object; calling twice edits
        /// that same object, so MaxFileSize(10) and then a second call setting only MinFileSize(1)
        /// leaves a maximum of 10 and a minimum of 1.
        /// </summary>
        public ChatMessageBoxFileSelectButtonSettingsBuilder Restrictions(Action<ChatMessageBoxFileSelectButtonRestrictionsSettingsBuilder> configurator)
        {
            configurator(new ChatMessageBoxFileSelectButtonRestrictionsSettingsBuilder(container.Restrictions));

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatMessageBoxFileSelectButtonSettingsBuilder Multiple(bool value)
        {
            container.Multiple = value;

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatMessageBoxFileSelectButtonSettingsBuilder Accept(string value)
        {
            container.Accept = value;

            return this;
        }
    }
}
