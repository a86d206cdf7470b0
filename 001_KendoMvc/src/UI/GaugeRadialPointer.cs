/*
 * Holds the optional settings of a radial gauge's pointer and turns them into a dictionary keyed
 * by the client's option names, so an untouched pointer gives an empty dictionary.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The pointer of a radial gauge, which shows its value.
    /// </summary>
    public class GaugeRadialPointer
    {
        public double? Value { get; set; }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public double? Length { get; set; }

        /// <summary>
        /// A number is written only when it has a value, and Color only when its HasValue() check
        /// passes; for example, Value 40 alone gives { value: 40 }.
        /// </summary>
        public IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>();

            if (Value.HasValue)
            {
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

            if (Length.HasValue)
            {
                json["length"] = Length;
            }

            return json;
        }
    }
}
