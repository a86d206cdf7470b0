/*
 * Writes the stacked layout column setting under a single cols key.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    public class GridStackedLayoutSettingsSettings : JsonObject
    {
        public double? Cols { get; set; }
        public object[] ColsArray { get; set; }


        protected override void Serialize(IDictionary<string, object> json)
        {
            // A numeric Cols takes precedence. The array is used only when Cols is unset and the
            // array has items; otherwise cols is omitted.
            if (Cols.HasValue)
            {
                json["cols"] = Cols;
            }
            else if (ColsArray != null && ColsArray.Any())
            {
                json["cols"] = ColsArray;
            }
        }
    }
}
