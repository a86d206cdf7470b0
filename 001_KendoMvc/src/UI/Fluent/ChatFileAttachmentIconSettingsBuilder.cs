/*
 * Builder for the attachment button's icon, shaped like the file-action icon builder: Name and
 * Variant each overwrite one property on the wrapped ChatFileAttachmentIconSettings and return the
 * builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class ChatFileAttachmentIconSettingsBuilder : IHideObjectMembers
    {
        private readonly ChatFileAttachmentIconSettings container;

        /// <summary>
        /// A null argument is stored as is, and the first setter call then throws
        /// NullReferenceException.
        /// </summary>
        public ChatFileAttachmentIconSettingsBuilder(ChatFileAttachmentIconSettings settings)
        {
            container = settings;
        }

        [System.ComponentModel.Description("")]
        public ChatFileAttachmentIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatFileAttachmentIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
