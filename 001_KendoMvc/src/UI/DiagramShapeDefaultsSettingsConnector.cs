using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the settings of a shape in the diagram.
    /// </summary>
    public class DiagramShapeDefaultsSettingsConnector<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {

        /// <summary>
        /// Serializes current DiagramShapeDefaultsSettingsConnector to a Dictionary
        /// </summary>
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Defines connector name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Function returning connector position based on shape size. The shape is provided as an argument.
        /// </summary>
        public ClientHandlerDescriptor Position { get; set; }

        /// <summary>
        /// Connector shape width.
        /// </summary>
        public double? Width { get; set; }

        /// <summary>
        /// Connector shape height.
        /// </summary>
        public double? Height { get; set; }

        /// <summary>
        /// Defines styles applied to shapes when hovered.
        /// </summary>
        public DiagramShapeDefaultsConnectorHoverSettings<TShapeModel, TConnectionModel> Hover { get; } = new DiagramShapeDefaultsConnectorHoverSettings<TShapeModel, TConnectionModel>();

		/// <summary>
		/// This is the string form of the connector fill. When set, it is written instead of the
		/// Fill object.
		/// </summary>
		internal string FillValue { get; set; }

        /// <summary>
        /// Defines fill UI settings for the shape.
        /// </summary>
        public DiagramShapeDefaultsConnectorFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramShapeDefaultsConnectorFillSettings<TShapeModel, TConnectionModel>();

        /// <summary>
        /// This is the string form of the connector stroke. When set, it is written instead of the
        /// Stroke object.
        /// </summary>
        internal string StrokeValue { get; set; }

        /// <summary>
        /// Defines stroke UI settings for the shape.
        /// </summary>
        public DiagramShapeDefaultsConnectorStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramShapeDefaultsConnectorStrokeSettings<TShapeModel, TConnectionModel>();

        /// <summary>
        /// Connector shape margin.
        /// </summary>
        public double? Offset { get; set; }

        /// <summary>
        /// Reference to the diagram.
        /// </summary>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()

        {
            var json = new Dictionary<string, object>();

            if (Name?.HasValue() == true)
            {
                json["name"] = Name;
            }

            // A null Position gives null, and ?? false turns that into a skip. The descriptor
            // object itself is stored, not text.
            if (Position?.HasValue() ?? false)
            {
                json["position"] = Position;
            }

            // Width, Height and Offset are written whenever they have a value, including 0.
            if (Width.HasValue)
            {
                json["width"] = Width;
            }

            if (Height.HasValue)
            {
                json["height"] = Height;
            }

            // Hover is always serialized but only attached when it produced a key.
            var hover = Hover.Serialize();
            if (hover.Any())
            {
                json["hover"] = hover;
            }

            // FillValue takes precedence, and Fill is then ignored even if configured. Otherwise
            // the nested fill is attached only when non-empty.
            if (FillValue?.HasValue() == true)
            {
                json["fill"] = FillValue;
            }
            else
            {
                var fill = Fill.Serialize();
                if (fill.Any())
                {
                    json["fill"] = fill;
                }
            }

            // Stroke follows the same rule as fill. A set StrokeValue suppresses the Stroke object
            // entirely.
            if (StrokeValue?.HasValue() == true)
            {
                json["stroke"] = StrokeValue;
            }
            else
            {
                var stroke = Stroke.Serialize();
                if (stroke.Any())
                {
                    json["stroke"] = stroke;
                }
            }

            if (Offset.HasValue)
            {
                json["offset"] = Offset;
            }

            return json;
        }
    }
}
