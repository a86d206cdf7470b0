/*
 * Serializes a note icon's options into a nested dictionary. The icon owns a border object that is
 * serialized first and embedded under border only when it yields entries. Scalar options
 * (background, size, type, visible) are added only when set. Both classes expose Serialize as a
 * thin wrapper over a virtual SerializeSettings.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Border of a note icon, holding only a color and a width. Each is emitted only when it is
    /// set.
    /// </summary>
    public class StockChartNavigatorCategoryAxisNotesIconBorderSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        public string Color { get; set; }
        public double? Width { get; set; }

        public StockChart<T> StockChart { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if(Color.HasValue()) {
               result["color"] = Color;
            }
            if(Width.HasValue) {
               result["width"] = Width;
            }

            return result;
        }
    }
    public class StockChartNavigatorCategoryAxisNotesIconSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        public string Background { get; set; }
        /// <summary>
        /// The border is created with the icon and has no setter, so callers configure it in place.
        /// It is therefore never null when SerializeSettings reads it.
        /// </summary>
        public StockChartNavigatorCategoryAxisNotesIconBorderSettings<T> Border { get; } = new StockChartNavigatorCategoryAxisNotesIconBorderSettings<T>();
        public double? Size { get; set; }
        public string Type { get; set; }
        public bool? Visible { get; set; }

        public StockChart<T> StockChart { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if(Background.HasValue()) {
               result["background"] = Background;
            }
            // The nested border dictionary is attached only when it has at least one entry. An
            // untouched border adds no border key, which keeps empty objects out of the output.
            var borderSettings = Border.Serialize();
            if (borderSettings.Any())
            {
                result["border"] = borderSettings;
            }
            if(Size.HasValue) {
               result["size"] = Size;
            }
            if(Type.HasValue()) {
               result["type"] = Type;
            }
            if(Visible.HasValue) {
               result["visible"] = Visible;
            }

            return result;
        }
    }
}
