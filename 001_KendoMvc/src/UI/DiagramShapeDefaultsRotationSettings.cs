using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the rotation settings of a shape in the diagram.
    /// </summary>
    public class DiagramShapeDefaultsRotationSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {

        /// <summary>
        /// Serializes current DiagramShapeDefaultsRotationSettings to a Dictionary
        /// </summary>
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Shape rotation angle.
        /// </summary>
        public double? Angle { get; set; }

        /// <summary>
        /// Reference to the diagram.
        /// </summary>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()

        {
            var json = new Dictionary<string, object>();

            // An Angle of 0 is still written, which overrides any widget default. The value is not
            // normalized, so 450 stays 450.
            if (Angle.HasValue)
            {
                json["angle"] = Angle;
            }

            return json;
        }
    }
}
