using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the fill settings of a shape in the diagram.
    /// </summary>
    public class DiagramShapeDefaultsFillSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Serializes current DiagramShapeDefaultsFillSettings to a Dictionary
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
        /// Gradient is created once and has no setter, so callers configure it in place and it is
        /// never null.
        /// </summary>
        public DiagramShapeDefaultsFillGradientSettings<TShapeModel, TConnectionModel> Gradient { get; } =
            new DiagramShapeDefaultsFillGradientSettings<TShapeModel, TConnectionModel>();

        /// <summary>
        /// Reference to the diagram.
        /// </summary>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()

        {
            var json = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                json["color"] = Color;
            }

            // An Opacity of 0 has a value and is sent.
            if (Opacity.HasValue)
            {
                json["opacity"] = Opacity;
            }

            // The gradient is always serialized but only attached when it produced a key, so an
            // untouched gradient adds nothing. Example: only Radius = 5 gives "gradient": {
            // "radius": 5 }.
            var gradient = Gradient.Serialize();
            if (gradient.Any())
            {
                json["gradient"] = gradient;
            }

            return json;
        }
    }
}
