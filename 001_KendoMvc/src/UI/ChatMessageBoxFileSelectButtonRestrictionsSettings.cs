/*
 * Holds the file restrictions for the message box's file select button: allowed extensions and
 * minimum and maximum file size. Serialize writes each limit only when it is set.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class ChatMessageBoxFileSelectButtonRestrictionsSettings : JsonObject
    {
        public ChatMessageBoxFileSelectButtonRestrictionsSettings()
        {
        }

        public string[] AllowedExtensions { get; set; }

        public double? MaxFileSize { get; set; }

        public double? MinFileSize { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // An empty array still produces an "allowedExtensions" key; only a null array is
            // skipped.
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
