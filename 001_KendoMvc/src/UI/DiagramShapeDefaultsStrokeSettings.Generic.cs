using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the stroke settings of a shape in the diagram.
    /// </summary>
    public class DiagramShapeDefaultsStrokeSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {

        /// <summary>
        /// Defines the shape outline stroke line cap.
        /// </summary>
        public DiagramStrokeLineCap? LineCap { get; set; }

        /// <summary>
        /// Defines the shape outline stroke line join.
        /// </summary>
        public DiagramStrokeLineJoin? LineJoin { get; set; }

        /// <summary>
        /// Serializes current DiagramShapeDefaultsStrokeSettings to a Dictionary
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            // LineCap and LineJoin are added here rather than in SerializeSettings, so an override
            // of SerializeSettings still includes them. They overwrite same-named keys from that
            // override.
            var json = SerializeSettings();

            if (LineCap.HasValue)
            {
                // The enum values are stored as they are. DashType, by contrast, goes through its
                // Serialize extension first.
                json["lineCap"] = LineCap;
            }

            if (LineJoin.HasValue)
            {
                json["lineJoin"] = LineJoin;
            }
            return json;
        }

        /// <summary>
        /// Defines stroke color.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Defines shape outline stroke dash type.
        /// </summary>
        public DiagramDashType? DashType { get; set; }

        /// <summary>
        /// Defines shape outline stroke width.
        /// </summary>
        public double? Width { get; set; }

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

            if (DashType.HasValue)
            {
                // DashType is converted before storing, unlike LineCap and LineJoin, so the value
                // sent for it is whatever that extension returns.
                json["dashType"] = DashType.Serialize();
            }

            if (Width.HasValue)
            {
                // A Width of 0 has a value and is sent. No range is checked.
                json["width"] = Width;
            }

            return json;
        }
    }
}
