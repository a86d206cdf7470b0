/*
 * Describes one connector of a shape and writes its options into the dictionary that JsonObject
 * passes to the Serialize override. Name, description, size and offset are written when set. Fill
 * and stroke each come either as a plain string or as a nested settings object, and the string
 * takes precedence. Hover is always read from its nested object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A connector of a diagram shape (a point connections attach to); only what is set is written.
    /// </summary>
    public class DiagramShapeConnector : JsonObject
    {
        /// <summary>
        /// Creates the nested Fill, Stroke and Hover objects that Serialize reads when no string
        /// value overrides them. Their setters are public, so a replacement object is used as
        /// given.
        /// </summary>
        public DiagramShapeConnector()
        {
            Fill = new DiagramShapeConnectorFillSettings();
            Stroke = new DiagramShapeConnectorStrokeSettings();
            Hover = new DiagramShapeConnectorHoverSettings();
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public double? Width { get; set; }

        public double? Height { get; set; }

        public double? Offset { get; set; }

        public string FillValue { get; set; }

        public DiagramShapeConnectorFillSettings Fill { get; set; }

        public string StrokeValue { get; set; }

        public DiagramShapeConnectorStrokeSettings Stroke { get; set; }

        public DiagramShapeConnectorHoverSettings Hover { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }
            if (Description.HasValue())
            {
                json["description"] = Description;
            }
            if (Width.HasValue)
            {
                json["width"] = Width;
            }
            if (Height.HasValue)
            {
                json["height"] = Height;
            }
            if (Offset.HasValue)
            {
                json["offset"] = Offset;
            }
            // When FillValue is set it is written as the fill and Fill is never read, so FillValue
            // "red" with Fill.Opacity 0.5 gives fill "red" and loses the opacity.
            if (FillValue.HasValue())
            {
                json["fill"] = FillValue;
            }
            else
            {
                var fillJson = Fill.ToJson();
                if (fillJson.Any())
                {
                    json["fill"] = fillJson;
                }
            }
            // Stroke follows the same rule, and a set StrokeValue replaces the Stroke object
            // entirely.
            if (StrokeValue.HasValue())
            {
                json["stroke"] = StrokeValue;
            }
            else
            {
                var strokeJson = Stroke.ToJson();
                if (strokeJson.Any())
                {
                    json["stroke"] = strokeJson;
                }
            }
            var hoverJson = Hover.ToJson();
            if (hoverJson.Any())
            {
                json["hover"] = hoverJson;
            }
        }
    }
}
