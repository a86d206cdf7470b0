/*
 * Holds the limits for chat file attachments: allowed extensions and minimum and maximum file
 * size. Serialize writes each limit only when it is set.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class ChatFileAttachmentRestrictionsSettings : JsonObject
    {
        public ChatFileAttachmentRestrictionsSettings()
        {
        }

        public string[] AllowedExtensions { get; set; }

        public double? MaxFileSize { get; set; }

        public double? MinFileSize { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // A non-null but empty array still adds an "allowedExtensions" key; only null leaves
            // the key out.
            if (this.AllowedExtensions != null)
            {
                json["allowedExtensions"] = this.AllowedExtensions;
            }

            if (this.MaxFileSize.HasValue)
            {
                json["maxFileSize"] = this.MaxFileSize;
            }

            if (this.MinFileSize.HasValue)
            {
                json["minFileSize"] = this.MinFileSize;
            }
        }
    }
}
