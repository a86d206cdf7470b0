/*
 * Holds the file limits for the message box's file-select button, shaped like the attachment
 * restrictions builder: extensions, maximum and minimum size, each written onto the wrapped
 * settings object with the builder returned for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class ChatMessageBoxFileSelectButtonRestrictionsSettingsBuilder : IHideObjectMembers
    {
        private readonly ChatMessageBoxFileSelectButtonRestrictionsSettings container;

        public ChatMessageBoxFileSelectButtonRestrictionsSettingsBuilder(ChatMessageBoxFileSelectButtonRestrictionsSettings settings)
        {
            container = settings;
        }

        [System.ComponentModel.Description("")]
        public ChatMessageBoxFileSelectButtonRestrictionsSettingsBuilder AllowedExtensions(params string[] value)
        {
            container.AllowedExtensions = value;

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatMessageBoxFileSelectButtonRestrictionsSettingsBuilder MaxFileSize(double value)
        {
            container.MaxFileSize = value;

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatMessageBoxFileSelectButtonRestrictionsSettingsBuilder MinFileSize(double value)
        {
            container.MinFileSize = value;

            return this;
        }
    }
}
