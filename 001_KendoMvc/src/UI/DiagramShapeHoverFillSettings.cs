/*
 * Holds the colour and opacity a shape's fill takes on hover and writes each into a JSON
 * dictionary only when it is set.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class DiagramShapeHoverFillSettings : JsonObject
    {
        public DiagramShapeHoverFillSettings()
        {
        }

        public string Color
        {
            get; set;
        }

        public double? Opacity
        {
            get; set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (this.Color.HasValue())
            {
                json["color"] = Color;
            }

            // An opacity of 0 is still written, because only null is skipped.
            if (Opacity.HasValue)
            {
                json["opacity"] = Opacity;
            }
        }
    }
}
