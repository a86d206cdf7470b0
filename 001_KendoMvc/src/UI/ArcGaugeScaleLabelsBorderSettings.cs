/*
 * Writes the scale labels' border options into the dictionary that Serialize receives and skips
 * unset ones, so ArcGaugeScaleLabelsSettings can omit the border when nothing was set.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Border of the scale labels. Only the options that are set are written.
    /// </summary>
    public class ArcGaugeScaleLabelsBorderSettings : JsonObject
    {
        public string Color { get; set; }

        public DashType? DashType { get; set; }

        public double? Opacity { get; set; }

        public double? Width { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (DashType.HasValue)
            {
                json["dashType"] = DashType.Serialize();
            }

            // Opacity and Width are nullable, so an explicit 0 is still written while an unset
            // value is left out.
            if (Opacity.HasValue)
            {
                json["opacity"] = Opacity;
            }

            if (Width.HasValue)
            {
                json["width"] = Width;
            }
        }
    }
}
