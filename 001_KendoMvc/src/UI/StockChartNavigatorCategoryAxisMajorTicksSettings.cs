/*
 * Gathers major tick options (color, size, visibility, width, step and skip) and serializes only
 * those that are set into a dictionary with lower-case keys. Serialize calls the virtual
 * SerializeSettings.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;


namespace Kendo.Mvc.UI
{
    public class StockChartNavigatorCategoryAxisMajorTicksSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        public string Color { get; set; }
        public double? Size { get; set; }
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
            // Size is a nullable double. It is written only when assigned, and it is copied
            // without any bounds check.
            if(Size.HasValue) {
               result["size"] = Size;
            }
            if(Visible.HasValue) {
               result["visible"] = Visible;
            }
            if(Width.HasValue) {
               result["width"] = Width;
            }
            // Step and Skip are not validated. Any assigned number, including zero or a negative
            // one, is emitted as given.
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
