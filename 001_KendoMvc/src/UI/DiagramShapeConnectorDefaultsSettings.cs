/*
 * Holds the defaults for a shape's connectors: size, offset, a hover look, and a fill and stroke
 * that may each be a plain string or a nested settings object. Serialize adds scalar options only
 * when set, and adds nested objects only when their ToJson output has entries. DiagramShape reads
 * this object through ToJson and writes connectorDefaults only when the result is non-empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through DiagramShapeConnectorDefaultsSettingsBuilder; only what is set is written.
    /// </summary>
    public class DiagramShapeConnectorDefaultsSettings : JsonObject
    {
        /// <summary>
        /// The three nested objects start with nothing set so Serialize can read them. Their
        /// setters are public, so a replacement object is used as given.
        /// </summary>
        public DiagramShapeConnectorDefaultsSettings()
        {
            Hover = new DiagramShapeConnectorDefaultsHoverSettings();
            Fill = new DiagramShapeConnectorDefaultsFillSettings();
            Stroke = new DiagramShapeConnectorDefaultsStrokeSettings();
        }

        public double? Width { get; set; }

        public double? Height { get; set; }

        public DiagramShapeConnectorDefaultsHoverSettings Hover { get; set; }

        public string FillValue { get; set; }

        public DiagramShapeConnectorDefaultsFillSettings Fill { get; set; }

        public string StrokeValue { get; set; }

        public DiagramShapeConnectorDefaultsStrokeSettings Stroke { get; set; }

        public double? Offset { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Width.HasValue)
            {
                json["width"] = Width;
            }
            if (Height.HasValue)
            {
                json["height"] = Height;
            }
            var hoverJson = Hover.ToJson();
            if (hoverJson.Any())
            {
                json["hover"] = hoverJson;
            }
            // A set FillValue hides Fill completely, and a set StrokeValue hides Stroke in the
            // same way below.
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
            if (Offset.HasValue)
            {
                json["offset"] = Offset;
            }
        }
    }
}
