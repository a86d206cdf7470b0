/*
 * Holds the fill color and opacity of connector defaults and writes each into the JsonObject
 * dictionary only when set. DiagramShapeConnectorDefaultsSettings reads it only when its FillValue
 * string is not set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through DiagramShapeConnectorDefaultsFillSettingsBuilder; only what is set is written.
    /// </summary>
    public class DiagramShapeConnectorDefaultsFillSettings : JsonObject
    {
        public DiagramShapeConnectorDefaultsFillSettings()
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
            // An opacity of 0 is still written, and only null is skipped.
            if (Opacity.HasValue)
            {
                json["opacity"] = Opacity;
            }
        }
    }
}
