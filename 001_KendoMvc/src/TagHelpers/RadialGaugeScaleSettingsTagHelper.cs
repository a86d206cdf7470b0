/*
 * Builds the scale options of a kendo-radialgauge. The scale tag sets itself as the gauge's Scale,
 * and the Labels, MajorTicks, MinorTicks and Ranges properties, which are not bound from
 * attributes, hold the child settings objects. Serialize writes the numeric and boolean attributes
 * that were given, and nests a child's settings only when that child produced any. The gauge in
 * turn writes the scale key only when this dictionary is non-empty.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Scale of the radial gauge. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("scale", ParentTag = "kendo-radialgauge", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("radialgauge-scale-labels", "radialgauge-scale-major-ticks", "radialgauge-scale-minor-ticks", "radialgauge-scale-ranges")]
    [SuppressTagRendering]
    public class RadialGaugeScaleSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(RadialGaugeTagHelper);

            // With no gauge in context.Items, the scale is not attached.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as RadialGaugeTagHelper).Scale = this;
            }
        }

        public double? Min { get; set; }

        public double? Max { get; set; }

        public double? MajorUnit { get; set; }

        public double? MinorUnit { get; set; }

        public bool? Reverse { get; set; }

        public double? StartAngle { get; set; }

        public double? EndAngle { get; set; }

        public double? RangeSize { get; set; }

        public double? RangeDistance { get; set; }

        /// <summary>
        /// Not bound from attributes; when it is null, no labels key is written.
        /// </summary>
        [HtmlAttributeNotBound]
        public RadialGaugeScaleLabelsSettingsTagHelper Labels { get; set; }

        [HtmlAttributeNotBound]
        public RadialGaugeScaleMajorTicksSettingsTagHelper MajorTicks { get; set; }

        [HtmlAttributeNotBound]
        public RadialGaugeScaleMinorTicksSettingsTagHelper MinorTicks { get; set; }

        [HtmlAttributeNotBound]
        public RadialGaugeScaleSettingsRangesTagHelper Ranges { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // Values pass through unchanged; e.g. min="0" max="180" gives { min: 0, max: 180 },
            // and zero is written because only unset values are skipped.
            if (Min.HasValue)
            {
                result["min"] = Min;
            }

            if (Max.HasValue)
            {
                result["max"] = Max;
            }

            if (MajorUnit.HasValue)
            {
                result["majorUnit"] = MajorUnit;
            }

            if (MinorUnit.HasValue)
            {
                result["minorUnit"] = MinorUnit;
            }

            // Reverse is written as a boolean whenever it is given, so reverse="false" is sent
            // explicitly.
            if (Reverse.HasValue)
            {
                result["reverse"] = Reverse;
            }

            if (StartAngle.HasValue)
            {
                result["startAngle"] = StartAngle;
            }

            if (EndAngle.HasValue)
            {
                result["endAngle"] = EndAngle;
            }

            if (RangeSize.HasValue)
            {
                result["rangeSize"] = RangeSize;
            }

            if (RangeDistance.HasValue)
            {
                result["rangeDistance"] = RangeDistance;
            }

            // A child that serializes to nothing is dropped, so an empty labels tag adds no labels
            // key.
            if (Labels != null)
            {
                var labelsSettings = Labels.Serialize();

                if (labelsSettings.Any())
                {
                    result["labels"] = labelsSettings;
                }
            }

            if (MajorTicks != null)
            {
                var majorTicksSettings = MajorTicks.Serialize();

                if (majorTicksSettings.Any())
                {
                    result["majorTicks"] = majorTicksSettings;
                }
            }

            if (MinorTicks != null)
            {
                var minorTicksSettings = MinorTicks.Serialize();

                if (minorTicksSettings.Any())
                {
                    result["minorTicks"] = minorTicksSettings;
                }
            }

            // When Ranges.Ranges has any entries, each one is serialized in turn into the ranges
            // list; an empty collection writes no ranges key.
            if (Ranges != null && Ranges.Ranges.Any())
            {
                result["ranges"] = Ranges.Ranges.Select(item => item.Serialize()).ToList();
            }

            return result;
        }
    }
}
