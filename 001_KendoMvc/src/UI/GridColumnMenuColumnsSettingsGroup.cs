/*
 * Serializes one group of the column menu's column list, adding "columns" when the list has
 * entries and "title" when Title is non-empty, so an empty group yields an empty dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class GridColumnMenuColumnsSettingsGroup
    {
        public GridColumnMenuColumnsSettingsGroup()
        {
            Columns = new List<string>();
        }

        public string Title { get; set; }

        public IEnumerable<string> Columns { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // Columns must not be null here, because Enumerable.Any throws on a null source.
            if (Columns.Any())
            {
                result["columns"] = Columns;
            }

            if (!string.IsNullOrEmpty(Title))
            {
                result["title"] = Title;
            }

            return result;
        }
    }
}
