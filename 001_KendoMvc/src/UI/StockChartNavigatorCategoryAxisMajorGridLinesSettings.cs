/*
 * Gathers major grid line options (color, dash type, visibility, width, step and skip) and
 * serializes the assigned ones into a dictionary. Unset values are omitted rather than emitted as
 * null. Serialize delegates to the overridable SerializeSettings.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;


namespace Kendo.Mvc.UI
{
    public class StockChartNavigatorCategoryAxisMajorGridLinesSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        public string Color { get; set; }
        public ChartDashType? DashType { get; set; }
        public bool? Visible { get; set; }
        public double? Width { get; set; }
        public double? Step { get; set; }
        public double? Skip { get; set; }

        public StockChart<T> StockChart { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if(Color.HasValue()) {
               result["color"] = Color;
            }
            // The dash type enum is converted with Serialize before it is stored, unlike the
            // numeric and boolean options, which are stored as they are.
            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }
            if(Visible.HasValue) {
               result["visible"] = Visible;
            }
            if(Width.HasValue) {
               result["width"] = Width;
            }
            // Step and Skip are copied with no range check. Zero is still a value and gets
            // emitted, so only null suppresses these keys.
            if(Step.HasValue) {
               result["step"] = Step;
            }
            if(Skip.HasValue) {
               result["skip"] = Skip;
            }

            return result;
        }
    }
}
