/*
 * Builds the toolbar's settings dictionary from its item list and overflow settings. Each key is
 * added only when it has content, so an empty toolbar serializes to an empty dictionary.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the toolbar settings
    /// </summary>
    public class TreeListToolbarSettings<T> where T : class
    {

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public List<TreeListToolbar<T>> Items { get; set; } = new List<TreeListToolbar<T>>();

        public TreeListToolbarOverflowSettings<T> Overflow { get; } = new TreeListToolbarOverflowSettings<T>();

        public TreeList<T> TreeList { get;  set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // The query is deferred: the stored projection serializes the items when the consumer
            // enumerates it, and Any() serializes the first item as well.
            var items = Items.Select(i => i.Serialize());
            if(items.Any())
            {
                settings["items"] = items;
            }

            // Overflow is get-only and initialized, so it is never null; its result is kept only
            // when it has at least one key.
            var overflow = Overflow.Serialize();
            if (overflow.Any())
            {
                settings["overflow"] = overflow;
            }

            return settings;
        }
    }
}
