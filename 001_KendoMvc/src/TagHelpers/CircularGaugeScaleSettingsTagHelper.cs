/*
 * Holds the scale options of a kendo-circulargauge and hands itself to the gauge tag, which later
 * calls Serialize and nests the result under "scale". The tag renders nothing of its own. Each
 * option is copied into the dictionary only when set. A bare scale tag therefore yields an empty
 * dictionary, which the gauge leaves out.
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
    /// Scale of the circular gauge. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("scale", ParentTag = "kendo-circulargauge", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class CircularGaugeScaleSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(CircularGaugeTagHelper);

            // Looks the gauge up in the context items by its type. With no gauge there, the scale
            // is not attached.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as CircularGaugeTagHelper).Scale = this;
            }
        }

        public double? Min { get; set; }

        public double? Max { get; set; }

        public double? MajorUnit { get; set; }

        public double? MinorUnit { get; set; }

        public string RangeLineCap { get; set; }

        public string RangePlaceholderColor { get; set; }

        public double? RangeSize { get; set; }

        public bool? Reverse { get; set; }

        public double? StartAngle { get; set; }

        /// <summary>
        /// Only set values appear: min="0" max="100" gives {min: 0, max: 100} and nothing else. A
        /// zero is still written, since only a missing value is skipped.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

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

            // String options need a value, while numeric and boolean ones only need to be present,
            // so reverse="false" is still written as false.
            if (RangeLineCap.HasValue())
            {
                result["rangeLineCap"] = RangeLineCap;
            }

            if (RangePlaceholderColor.HasValue())
            {
                result["rangePlaceholderColor"] = RangePlaceholderColor;
            }

            if (RangeSize.HasValue)
            {
                result["rangeSize"] = RangeSize;
            }

            if (Reverse.HasValue)
            {
                result["reverse"] = Reverse;
            }

            if (StartAngle.HasValue)
            {
                result["startAngle"] = StartAngle;
            }

            return result;
        }
    }
}
