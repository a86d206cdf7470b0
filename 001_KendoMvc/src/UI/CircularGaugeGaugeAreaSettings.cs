/*
 * Options for the area the gauge is drawn in, with Border and Margin as nested settings created
 * with it. Serialize writes the scalar options that are set. It attaches a nested object only when
 * that object's own ToJson produced at least one key.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The area the gauge is drawn in. Only the options that are set are written.
    /// </summary>
    public class CircularGaugeGaugeAreaSettings : JsonObject
    {
        public string Background { get; set; }

        public CircularGaugeGaugeAreaBorderSettings Border { get; } = new CircularGaugeGaugeAreaBorderSettings();

        public double? Height { get; set; }

        public CircularGaugeGaugeAreaMarginSettings Margin { get; } = new CircularGaugeGaugeAreaMarginSettings();

        public double? Width { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Background.HasValue())
            {
                json["background"] = Background;
            }

            // If only Border.Width = 2 is set, border becomes { width: 2 } and is attached; with
            // nothing set, the key is skipped.
            var border = Border.ToJson();
            if (border.Any())
            {
                json["border"] = border;
            }

            if (Height.HasValue)
            {
                json["height"] = Height;
            }

            var margin = Margin.ToJson();
            if (margin.Any())
            {
                json["margin"] = margin;
            }

            if (Width.HasValue)
            {
                json["width"] = Width;
            }
        }
    }
}
