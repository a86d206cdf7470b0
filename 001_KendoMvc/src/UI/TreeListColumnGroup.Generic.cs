/*
 * Serializes a column group by taking the base column settings and adding the child columns and
 * header attributes, each only when it has content.
 */
using Kendo.Mvc.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines columns group settings
    /// </summary>
    public class TreeListColumnGroup<T> : TreeListColumn<T>, ITreeListColumnGroup<T> where T : class
    {
         public TreeListColumnGroup()
 {
  Columns = new List<TreeListColumn<T>>();

        HeaderAttributes = new Dictionary<string, object>();

     }

        /// <summary>
        /// Gets or sets columns.
        /// </summary>
        public List<TreeListColumn<T>> Columns { get; private set; }
        protected override Dictionary<string, object> SerializeSettings()
        {

            Dictionary<string, object> settings = base.SerializeSettings();

            // OfType drops null entries from Columns. The query is deferred, so each enumeration
            // of the stored value calls Serialize on every child again.
            var columns = Columns.OfType<TreeListColumn<T>>().Select(c => c.Serialize());
            if(columns.Any())
            {
                settings["columns"] = columns;
            }

            // A null or empty dictionary adds no key.
            if (HeaderAttributes?.Any() ?? false) {
                settings["headerAttributes"] = HeaderAttributes;
            }

            return settings;
        }
    }
}
