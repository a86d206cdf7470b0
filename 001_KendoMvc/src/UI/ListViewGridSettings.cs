using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Specifies the grid settings of the ListView component.
    /// </summary>
    public class ListViewGridSettings : JsonObject
    {
        public ListViewGridSettings()
        {
        }

        /// <summary>
        /// The number of item columns to display.
        /// </summary>
        public double? Cols { get; set; }

        /// <summary>
        /// The number of item rows to display.
        /// </summary>
        public double? Rows { get; set; }

        /// <summary>
        /// The gutter size between grid items.
        /// </summary>
        public double? Gutter { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Each option is emitted only when set; a null value leaves the key out rather than
            // sending null to the client.
            if (Cols.HasValue)
            {
                json["cols"] = Cols;
            }

            if (Rows.HasValue)
            {
                json["rows"] = Rows;
            }

            if (Gutter.HasValue)
            {
                json["gutter"] = Gutter;
            }
        }
    }
}
