/*
 * Holds toolbar items and overflow settings for a tree list and writes them into a JSON
 * dictionary, leaving out each key whose content is empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace Kendo.Mvc.UI
{
    public class TreeListToolbarSettings : JsonObject
    {

        /// <summary>
        /// Both properties start non-null because Serialize reads them without checks.
        /// </summary>
        public TreeListToolbarSettings()
        {
            Items = new List<TreeListToolbar>();
            Overflow = new TreeListToolbarOverflowSettings();
        }

        public List<TreeListToolbar> Items { get; set; }

        public  TreeListToolbarOverflowSettings Overflow { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // The Select is deferred, so each item's ToJson runs again whenever the stored
            // sequence is enumerated.
            var items = Items.Select(i => i.ToJson());

            if (items.Any())
            {
                json["items"] = items;
            }
            
            // Overflow settings are added only when their JSON has at least one entry.
            var overflow = Overflow.ToJson();
            if (overflow.Any())
            {
                json["overflow"] = overflow;
            }
        }
    }
}
