/*
 * Gathers the delete-confirmation texts into the client options. Title, content, OK, cancel and
 * close texts are each added under their key only when HasValue holds, so an object with no texts
 * set writes nothing.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Texts of a confirmation dialog; only the texts that are set are written.
    /// </summary>
    public class FileManagerMessagesDialogsDeleteConfirmSettings : JsonObject
    {
        public string Title { get; set; }

        public string Content { get; set; }

        /// <summary>
        /// OkText is written under "okText", while Cancel and Close keep their plain names as keys.
        /// </summary>
        public string OkText { get; set; }

        public string Cancel { get; set; }

        public string Close { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            if (Content.HasValue())
            {
                json["content"] = Content;
            }

            if (OkText.HasValue())
            {
                json["okText"] = OkText;
            }

            if (Cancel.HasValue())
            {
                json["cancel"] = Cancel;
            }

            // The close text is independent of the cancel text; either can be set without the
            // other.
            if (Close.HasValue())
            {
                json["close"] = Close;
            }
        }
    }
}
