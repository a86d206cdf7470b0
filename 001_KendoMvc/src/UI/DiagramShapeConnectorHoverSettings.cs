/*
 * Describes a connector's hover look as a fill and a stroke, each either a plain string or a
 * nested settings object. Serialize prefers the string and otherwise falls back to the nested
 * object's ToJson output. It adds that output only when it has entries, so an unset option leaves
 * its key out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through DiagramShapeConnectorHoverSettingsBuilder; only what is set is written.
    /// </summary>
    public class DiagramShapeConnectorHoverSettings : JsonObject
    {
        public DiagramShapeConnectorHoverSettings()
        {
            Fill = new DiagramShapeConnectorHoverFillSettings();
            Stroke = new DiagramShapeConnectorHoverStrokeSettings();
        }

        public string FillValue { get; set; }

        public DiagramShapeConnectorHoverFillSettings Fill { get; set; }

        public string StrokeValue { get; set; }

        public DiagramShapeConnectorHoverStrokeSettings Stroke { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // FillValue "orange" is written as fill "orange" even if Fill.Color is also set, since
            // only the else branch reads Fill.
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
