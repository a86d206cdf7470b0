/*
 * Sets upload limits for the chat attachment button, writing each one straight onto the wrapped
 * restrictions object and returning the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class ChatFileAttachmentRestrictionsSettingsBuilder : IHideObjectMembers
    {
        private readonly ChatFileAttachmentRestrictionsSettings container;

        public ChatFileAttachmentRestrictionsSettingsBuilder(ChatFileAttachmentRestrictionsSettings settings)
        {
            container = settings;
        }

        [System.ComponentModel.Description("")]
        public ChatFileAttachmentRestrictionsSettingsBuilder AllowedExtensions(params string[] value)
        {
            container.AllowedExtensions = value;

            return this;
        }

        /// <summary>
        /// Both sizes are stored as given; nothing here compares them or rejects negatives.
        /// </summary>
        [System.ComponentModel.Description("")]
        public ChatFileAttachmentRestrictionsSettingsBuilder MaxFileSize(double value)
        {
            container.MaxFileSize = value;

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatFileAttachmentRestrictionsSettingsBuilder MinFileSize(double value)
        {
            container.MinFileSize = value;

            return this;
        }
    }
}
