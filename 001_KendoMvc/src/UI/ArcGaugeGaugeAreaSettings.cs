/*
 * Collects the gauge area options and nests the border and margin dictionaries, writing only what
 * is set. ArcGauge drops the whole gaugeArea key when this yields nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The area the gauge is drawn in. Only the options that are set are written.
    /// </summary>
    public class ArcGaugeGaugeAreaSettings : JsonObject
    {
        public string Background { get; set; }

        /// <summary>
        /// Border and Margin are created with the object and have no setter, so they are never null
        /// and are configured in place.
        /// </summary>
        public ArcGaugeGaugeAreaBorderSettings Border { get; } = new ArcGaugeGaugeAreaBorderSettings();

        public double? Height { get; set; }

        public ArcGaugeGaugeAreaMarginSettings Margin { get; } = new ArcGaugeGaugeAreaMarginSettings();

        public double? Width { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Background.HasValue())
            {
                json["background"] = Background;
            }

            // An untouched border produces an empty dictionary, which is skipped rather than
            // written as an empty object.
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
