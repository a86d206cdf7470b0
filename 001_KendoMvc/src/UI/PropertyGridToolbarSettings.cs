/*
 * Holds the PropertyGrid toolbar's item list and overflow options and writes them into the
 * JsonObject output. Each part is first turned into JSON with ToJson, and its key is written only
 * if that result has entries, so an empty Items list or an Overflow with nothing set adds no key.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class PropertyGridToolbarSettings : JsonObject
    {
        public List<PropertyGridToolbar> Items { get; set; }
        public PropertyGridToolbarOverflowSettings Overflow { get; set; }

        /// <summary>
        /// Both members start non-null because Serialize calls ToJson on each without a null check.
        /// </summary>
        public PropertyGridToolbarSettings()
        {
            Items = new List<PropertyGridToolbar>();
            Overflow = new PropertyGridToolbarOverflowSettings();
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            IEnumerable<IDictionary<string, object>> items = Items.ToJson();

            if (items.Any())
            {
                json["items"] = items;
            }

            var overflow = Overflow.ToJson();

            if (overflow.Any())
            {
                json["overflow"] = overflow;
            }
        }
    }
}
