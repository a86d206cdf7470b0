/*
 * Serializes the axis line options into a dictionary, adding color, dashType, visible and width
 * only when each one is set. Serialize is the public call and delegates to the virtual
 * SerializeSettings.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;


namespace Kendo.Mvc.UI
{
    public class StockChartNavigatorCategoryAxisLineSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        public string Color { get; set; }
        public ChartDashType? DashType { get; set; }
        public bool? Visible { get; set; }
        public double? Width { get; set; }

        public StockChart<T> StockChart { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if(Color.HasValue()) {
               result["color"] = Color;
            }
            // The dash type is passed through Serialize instead of being stored as the enum value,
            // so the dictionary holds its serialized form under dashType.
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

            return result;
        }
    }
}
