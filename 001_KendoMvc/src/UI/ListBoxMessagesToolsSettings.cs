/*
 * Holds the button texts of the list box tools and fills a JSON dictionary with them. Serialize
 * writes each text under its camel-case key, from moveUp to transferAllFrom, and skips any text
 * without a value, so with nothing set it adds no key.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The texts of the list box's tools; only the texts that are set are written.
    /// </summary>
    public class ListBoxMessagesToolsSettings : JsonObject
    {
        public string MoveUp { get; set; }

        public string MoveDown { get; set; }

        public string Remove { get; set; }

        public string TransferTo { get; set; }

        public string TransferFrom { get; set; }

        public string TransferAllTo { get; set; }

        public string TransferAllFrom { get; set; }

        /// <summary>
        /// Fills the given dictionary in place. For example, with only Remove = "Delete" set, the
        /// result holds just remove: "Delete".
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (MoveUp.HasValue())
            {
                json["moveUp"] = MoveUp;
            }

            if (MoveDown.HasValue())
            {
                json["moveDown"] = MoveDown;
            }

            if (Remove.HasValue())
            {
                json["remove"] = Remove;
            }

            if (TransferTo.HasValue())
            {
                json["transferTo"] = TransferTo;
            }

            if (TransferFrom.HasValue())
            {
                json["transferFrom"] = TransferFrom;
            }

            if (TransferAllTo.HasValue())
            {
                json["transferAllTo"] = TransferAllTo;
            }

            if (TransferAllFrom.HasValue())
            {
                json["transferAllFrom"] = TransferAllFrom;
            }
        }
    }
}
