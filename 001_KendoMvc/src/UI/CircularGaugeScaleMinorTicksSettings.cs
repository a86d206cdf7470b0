/*
 * Minor tick options of the scale. Serialize writes only the options that are set, and an empty
 * result keeps minorTicks out of the scale's output.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Minor ticks of the gauge scale. Only the options that are set are written.
    /// </summary>
    public class CircularGaugeScaleMinorTicksSettings : JsonObject
    {
        public string Color { get; set; }

        public double? Size { get; set; }

        public bool? Visible { get; set; }

        public double? Width { get; set; }

        /// <summary>
        /// Visible is nullable, so false is written explicitly while null writes nothing; Size and
        /// Width of 0 are also written.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (Size.HasValue)
            {
                json["size"] = Size;
            }

            if (Visible.HasValue)
            {
                json["visible"] = Visible;
            }

            if (Width.HasValue)
            {
                json["width"] = Width;
            }
        }
    }
}
