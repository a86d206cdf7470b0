/*
 * Holds the stroke color, dash type and width of connector defaults and writes each into the
 * JsonObject dictionary only when set. It is read only when DiagramShapeConnectorDefaultsSettings
 * has no StrokeValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through DiagramShapeConnectorDefaultsStrokeSettingsBuilder; only what is set is written.
    /// </summary>
    public class DiagramShapeConnectorDefaultsStrokeSettings : JsonObject
    {
        public DiagramShapeConnectorDefaultsStrokeSettings()
        {
        }

        public string Color { get; set; }

        public DiagramDashType? DashType { get; set; }

        public double? Width { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }
            // The dash type goes through its Serialize extension, not the raw enum.
            if (DashType.HasValue)
            {
                json["dashType"] = DashType.Value.Serialize();
            }
            if (Width.HasValue)
            {
                json["width"] = Width;
            }
        }
    }
}
