using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the border options for a cell.
    /// </summary>
    public class SpreadsheetBorderStyle : JsonObject
    {
        /// <summary>
        /// Size of the border line.
        /// </summary>
        public string Size { get; set; }

        /// <summary>
        /// Border color.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Serializes the current instance via the specified serializer.
        /// </summary>
        /// <param name="json">The serializer.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Size is written only when it is non-null and non-empty, so an unset size leaves the
            // key out of the client configuration.
            if (!string.IsNullOrEmpty(Size))
            {
                json["size"] = Size;
            }

            // Color follows the same rule: an empty string is treated like null and produces no
            // "color" key.
            if (!string.IsNullOrEmpty(Color))
            {
                json["color"] = Color;
            }
        }
    }
}
