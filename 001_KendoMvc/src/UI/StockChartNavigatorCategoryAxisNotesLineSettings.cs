/*
 * Serializes a note line's width, color and length into a dictionary, adding each one only when it
 * is set. Serialize forwards to the virtual SerializeSettings.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class StockChartNavigatorCategoryAxisNotesLineSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        public double? Width { get; set; }
        public string Color { get; set; }
        public double? Length { get; set; }

        public StockChart<T> StockChart { get; set; }

        /// <summary>
        /// An unset width or length adds no key, and neither does a color that fails HasValue. An
        /// object with nothing set serializes to an empty dictionary.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if(Width.HasValue) {
               result["width"] = Width;
            }
            if(Color.HasValue()) {
               result["color"] = Color;
            }
            if(Length.HasValue) {
               result["length"] = Length;
            }

            return result;
        }
    }
}
