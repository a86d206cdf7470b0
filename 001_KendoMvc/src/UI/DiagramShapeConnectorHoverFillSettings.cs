/*
 * Holds a connector's hover fill color and opacity and writes each only when set.
 * DiagramShapeConnectorHoverSettings uses it only when its FillValue string is not set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through DiagramShapeConnectorHoverFillSettingsBuilder; only what is set is written.
    /// </summary>
    public class DiagramShapeConnectorHoverFillSettings : JsonObject
    {
        public DiagramShapeConnectorHoverFillSettings()
        {
        }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }
            // A zero opacity still counts as set and is written.
            if (Opacity.HasValue)
            {
                json["opacity"] = Opacity;
            }
        }
    }
}
