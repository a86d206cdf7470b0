/*
 * Turns the preview pane's eight optional texts into a flat map with camel-cased keys, one per
 * text. Serialize checks each property with HasValue() on its own, so the texts are independent
 * and any subset can be written.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Texts of the file manager preview pane; only the texts that are set are written.
    /// </summary>
    public class FileManagerMessagesPreviewPaneSettings : JsonObject
    {
        public string NoFileSelected { get; set; }

        public string Extension { get; set; }

        public string Size { get; set; }

        public string Created { get; set; }

        /// <summary>
        /// CreatedUtc and ModifiedUtc are separate texts from Created and Modified, and they go
        /// under their own keys "createdUtc" and "modifiedUtc".
        /// </summary>
        public string CreatedUtc { get; set; }

        public string Modified { get; set; }

        public string ModifiedUtc { get; set; }

        public string Items { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // A text that fails HasValue() leaves its key out entirely, rather than writing a null
            // value.
            if (NoFileSelected.HasValue())
            {
                json["noFileSelected"] = NoFileSelected;
            }

            if (Extension.HasValue())
            {
                json["extension"] = Extension;
            }

            if (Size.HasValue())
            {
                json["size"] = Size;
            }

            if (Created.HasValue())
            {
                json["created"] = Created;
            }

            if (CreatedUtc.HasValue())
            {
                json["createdUtc"] = CreatedUtc;
            }

            if (Modified.HasValue())
            {
                json["modified"] = Modified;
            }

            if (ModifiedUtc.HasValue())
            {
                json["modifiedUtc"] = ModifiedUtc;
            }

            if (Items.HasValue())
            {
                json["items"] = Items;
            }
        }
    }
}
