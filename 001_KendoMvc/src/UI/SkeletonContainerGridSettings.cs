/*
 * The grid layout for the skeleton container. The constructor creates an empty Gap and Items, so
 * Serialize can convert them without null checks. Nested gap and item JSON is written only when it
 * is non-empty. A grid with nothing set therefore gives an empty dictionary, which
 * SkeletonContainer leaves out.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class SkeletonContainerGridSettings : JsonObject
    {
        public SkeletonContainerGridSettings()
        {
            Gap = new SkeletonContainerGridGapSettings();
            Items = new List<SkeletonContainerGridSettingsItem>();
        }
        public double? Columns { get; set; }
        public SkeletonContainerGridGapSettings Gap { get; set; }
        public List<SkeletonContainerGridSettingsItem> Items { get; set; }
        public double? Rows { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Columns.HasValue)
            {
                json["columns"] = Columns;
            }

            // A gap with neither Columns nor Rows set gives an empty dictionary and no "gap" key.
            IDictionary<string, object> gapJson = Gap.ToJson();
            if (gapJson.Any())
            {
                json["gap"] = gapJson;
            }

            // Converts each item, and an empty list adds no "items" key.
            var items = Items.ToJson();
            if (items.Any())
            {
                json["items"] = items;
            }

            if (Rows.HasValue)
            {
                json["rows"] = Rows;
            }
        }
    }
}
