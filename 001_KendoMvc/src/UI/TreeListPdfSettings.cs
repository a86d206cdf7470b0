using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The TreeList's PDF export settings: the page margins.
    /// </summary>
    public class TreeListPdfSettings<T> where T : class
    {
        public TreeListPdfMarginSettings<T> Margin { get; } = new TreeListPdfMarginSettings<T>();

        /// <summary>
        /// Empty when no margin was set.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            var margin = Margin.Serialize();
            if (margin.Any())
            {
                settings["margin"] = margin;
            }

            return settings;
        }
    }
}
