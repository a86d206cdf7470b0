/*
 * Builds the column list options of the grid column menu as a dictionary that holds only the keys
 * that were set. GridColumnMenuSettings embeds it under "columns"; Enabled is not written here,
 * and that caller reads it when the dictionary is empty.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class GridColumnMenuColumnsSettings
    {
        public GridColumnMenuColumnsSettings()
        {
            Groups = new List<GridColumnMenuColumnsSettingsGroup>();
        }

        public string Sort { get; set; }
        
        public bool? Enabled { get; set; }

        public List<GridColumnMenuColumnsSettingsGroup> Groups { get; set; }

        public virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Sort.HasValue())
            {
                result["sort"] = Sort;
            }

            // The query is deferred, so Any() below runs each group's Serialize once, and anything
            // that later enumerates the stored value runs them again.
            var groupsSerialized = from item in Groups 
                                   select item.Serialize();

            if (groupsSerialized.Any())
            {
                result["groups"] = groupsSerialized;
            }

            return result;
        }
    }
}
