/*
 * Holds the scale options of an arc gauge and turns them into the dictionary sent to the client.
 * Serialize goes over the options in a fixed order and adds a key only when its value is set.
 * Nullable numbers and the reverse flag are checked with HasValue, and the two strings with the
 * HasValue extension. The three nested settings objects are added when their ToJson result has any
 * entries. An option that is never touched leaves no key, so the client uses its own default for
 * it.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Scale of the gauge. Only the options that are set are written.
    /// </summary>
    public class ArcGaugeScaleSettings : JsonObject
    {
        /// <summary>
        /// Angles, units, bounds and sizes are nullable so that null means not set rather than
        /// zero; a value set to 0 is still written.
        /// </summary>
        public double? EndAngle { get; set; }

        /// <summary>
        /// The nested settings are created with the object and have no setter, so they are never
        /// null and callers fill them in place.
        /// </summary>
        public ArcGaugeScaleLabelsSettings Labels { get; } = new ArcGaugeScaleLabelsSettings();

        public ArcGaugeScaleMajorTicksSettings MajorTicks { get; } = new ArcGaugeScaleMajorTicksSettings();

        public double? MajorUnit { get; set; }

        public double? Max { get; set; }

        public double? Min { get; set; }

        public ArcGaugeScaleMinorTicksSettings MinorTicks { get; } = new ArcGaugeScaleMinorTicksSettings();

        public double? MinorUnit { get; set; }

        public string RangeLineCap { get; set; }

        public string RangePlaceholderColor { get; set; }

        public double? RangeSize { get; set; }

        public double? RangeDistance { get; set; }

        public bool? Reverse { get; set; }

        public double? StartAngle { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (EndAngle.HasValue)
            {
                json["endAngle"] = EndAngle;
            }

            // Each nested object is serialized first and kept only if the result has entries, so
            // an untouched labels block adds no labels key.
            var labels = Labels.ToJson();
            if (labels.Any())
            {
                json["labels"] = labels;
            }

            var majorTicks = MajorTicks.ToJson();
            if (majorTicks.Any())
            {
                json["majorTicks"] = majorTicks;
            }

            if (MajorUnit.HasValue)
            {
                json["majorUnit"] = MajorUnit;
            }

            if (Max.HasValue)
            {
                json["max"] = Max;
            }

            if (Min.HasValue)
            {
                json["min"] = Min;
            }

            var minorTicks = MinorTicks.ToJson();
            if (minorTicks.Any())
            {
                json["minorTicks"] = minorTicks;
            }

            if (MinorUnit.HasValue)
            {
                json["minorUnit"] = MinorUnit;
            }

            if (RangeLineCap.HasValue())
            {
                json["rangeLineCap"] = RangeLineCap;
            }

            if (RangePlaceholderColor.HasValue())
            {
                json["rangePlaceholderColor"] = RangePlaceholderColor;
            }

            if (RangeSize.HasValue)
            {
                json["rangeSize"] = RangeSize;
            }

            if (RangeDistance.HasValue)
            {
                json["rangeDistance"] = RangeDistance;
            }

            if (Reverse.HasValue)
            {
                json["reverse"] = Reverse;
            }

            if (StartAngle.HasValue)
            {
                json["startAngle"] = StartAngle;
            }
        }
    }
}
