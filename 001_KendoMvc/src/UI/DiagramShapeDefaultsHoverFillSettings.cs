using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the hover fill settings of a shape in the diagram.
    /// </summary>
    public class DiagramShapeDefaultsHoverFillSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {

        /// <summary>
        /// Serializes current DiagramShapeDefaultsHoverFillSettings to a Dictionary
        /// </summary>
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Defines fill color.
        /// Accepts a valid CSS color string, including hex and rgb
        /// (for example, #fff, #ffffff, rgb(255, 255, 255)).
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Shape fill opacity.
        /// </summary>
        public double? Opacity { get; set; }

        /// <summary>
        /// Reference to the diagram.
        /// </summary>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        /// <summary>
        /// Only set values become keys. With neither Color nor Opacity set, the parent leaves out
        /// "fill".
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()

        {
            var json = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                json["color"] = Color;
            }

            // An Opacity of 0 has a value and is sent, so a transparent hover fill can be asked
            // for.
            if (Opacity.HasValue)
            {
                json["opacity"] = Opacity;
            }

            return json;
        }
    }
}
