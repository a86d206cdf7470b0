/*
 * Holds four optional label margins and serializes only the sides that were set into a dictionary
 * keyed bottom, left, right and top. Serialize forwards to the overridable SerializeSettings.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class StockChartNavigatorCategoryAxisLabelsMarginSettings<T> where T : class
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
        /// A null side is left out rather than written as null, so setting only Bottom to 5 yields
        /// a single entry, bottom mapped to 5.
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
