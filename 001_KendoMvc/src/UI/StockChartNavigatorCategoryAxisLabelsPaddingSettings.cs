/*
 * Holds four optional label paddings and writes only the assigned sides into a dictionary keyed
 * bottom, left, right and top. The public Serialize calls the virtual SerializeSettings.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class StockChartNavigatorCategoryAxisLabelsPaddingSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        public double? Bottom { get; set; }
        public double? Left { get; set; }
        public double? Right { get; set; }
        public double? Top { get; set; }

        public StockChart<T> StockChart { get; set; }

        /// <summary>
        /// An unset side adds no key. Zero counts as set, so Top = 0 still produces top mapped to
        /// 0, while a null Top produces nothing.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if(Bottom.HasValue) {
               result["bottom"] = Bottom;
            }
            if(Left.HasValue) {
               result["left"] = Left;
            }
            if(Right.HasValue) {
               result["right"] = Right;
            }
            if(Top.HasValue) {
               result["top"] = Top;
            }

            return result;
        }
    }
}
