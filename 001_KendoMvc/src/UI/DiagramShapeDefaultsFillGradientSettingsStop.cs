using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the gradient fill settings of a shape in the diagram.
    /// </summary>
    public class DiagramShapeDefaultsFillGradientSettingsStop<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Serializes current DiagramShapeDefaultsFillGradientSettingsStop to a Dictionary
        /// </summary>
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Stop offset.
        /// </summary>
        public double? Offset { get; set; }

        /// <summary>
        /// Defines stop color.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Stop opacity.
        /// </summary>
        public double? Opacity { get; set; }

        /// <summary>
        /// Reference to the diagram.
        /// </summary>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        /// <summary>
        /// A stop with nothing set serializes to an empty dictionary. It still counts as an entry
        /// in the parent's stops.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()

        {
            var json = new Dictionary<string, object>();

            // Offset and Opacity are written whenever they have a value, so 0 is sent. No range is
            // enforced.
            if (Offset.HasValue)
            {
                json["offset"] = Offset;
            }

            if (Color?.HasValue() == true)
            {
                json["color"] = Color;
            }

            if (Opacity.HasValue)
            {
                json["opacity"] = Opacity;
            }

            return json;
        }
    }
}
