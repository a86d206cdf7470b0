/*
 * Collects the value, color, opacity, shape and size of a linear gauge's pointer into an options
 * dictionary, adding only the entries that are set.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The pointer of a linear gauge, which shows its value.
    /// </summary>
    public class GaugeLinearPointer
    {
        public double? Value { get; set; }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public string Shape { get; set; }

        public double? Size { get; set; }

        public IDictionary<string, object> Serialize()
        {
            // Each call builds a new dictionary, so with nothing set the result is empty.
            var json = new Dictionary<string, object>();

            if (Value.HasValue)
            {
                // A value of 0 is still written, since only null is checked for the numeric
                // options.
                json["value"] = Value;
            }

            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (Opacity.HasValue)
            {
                json["opacity"] = Opacity;
            }

            if (Shape.HasValue())
            {
                json["shape"] = Shape;
            }

            if (Size.HasValue)
            {
                json["size"] = Size;
            }

            return json;
        }
    }
}
