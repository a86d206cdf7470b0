/*
 * Serializes a column group by writing the base column settings first and then the JSON of its
 * child columns under a nested "columns" key.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class TreeListColumnGroup : TreeListColumn, ITreeListColumnGroup
    {
        public TreeListColumnGroup()
        {
            Columns = new List<TreeListColumn>();
        }

        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            base.Serialize(json);

            var columns = Columns.OfType<JsonObject>()
                           .Select(c => c.ToJson());

            // Only children that are JsonObject instances are kept, and the key is omitted when
            // none remain, so an empty group emits just the base settings.
            if (columns.Any())
            {
                json["columns"] = columns;
            }
        }

        public IList<TreeListColumn> Columns { get; private set; }
    }
}
