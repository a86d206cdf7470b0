/*
 * Describes the hover look of connector defaults as a fill and a stroke, each given either as a
 * plain string or as a nested settings object. Serialize writes the string when it is set.
 * Otherwise it writes the nested object's ToJson result, but only when that result has entries, so
 * neither key is ever written as an empty object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through DiagramShapeConnectorDefaultsHoverSettingsBuilder; only what is set is written.
    /// </summary>
    public class DiagramShapeConnectorDefaultsHoverSettings : JsonObject
    {
        public DiagramShapeConnectorDefaultsHoverSettings()
        {
            Fill = new DiagramShapeConnectorDefaultsHoverFillSettings();
            Stroke = new DiagramShapeConnectorDefaultsHoverStrokeSettings();
        }

        public string FillValue { get; set; }

        public DiagramShapeConnectorDefaultsHoverFillSettings Fill { get; set; }

        public string StrokeValue { get; set; }

        public DiagramShapeConnectorDefaultsHoverStrokeSettings Stroke { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // FillValue takes precedence over Fill, so FillValue "blue" with Fill.Color "green"
            // gives fill "blue".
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
        }
    }
}
