/*
 * Gathers minor grid line options (color, dash type, visibility, width, step and skip) and
 * serializes the ones that were assigned into a dictionary. Unset options produce no key.
 * Serialize delegates to the overridable SerializeSettings.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;


namespace Kendo.Mvc.UI
{
    public class StockChartNavigatorCategoryAxisMinorGridLinesSettings<T> where T : class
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
            // The nullable dash type is converted through Serialize, so the stored value is its
            // serialized form rather than the raw enum.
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
            // Zero is a real value for Step and Skip and is written out. Only a null leaves these
            // keys out.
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
