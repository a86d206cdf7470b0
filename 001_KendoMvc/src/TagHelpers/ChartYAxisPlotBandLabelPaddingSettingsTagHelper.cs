/*
 * Reads the four padding sides of a Y axis plot band label, each of which is optional, from a
 * padding element. When processed, the helper stores itself as Padding on the
 * ChartYAxisPlotBandLabelSettingsTagHelper registered in context.Items. It shares the shape and
 * key names of the margin helper but fills a different parent property.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches a padding element directly inside a label element, with no end tag.
    /// </summary>
    [HtmlTargetElement("padding", ParentTag = "label", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartYAxisPlotBandLabelPaddingSettingsTagHelper : TagHelperChildBase
    {
        public ChartYAxisPlotBandLabelPaddingSettingsTagHelper() : base() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // If the parent's type key is not present in context.Items, Padding on the parent
            // stays unassigned.
            if (context.Items.ContainsKey(typeof(ChartYAxisPlotBandLabelSettingsTagHelper)))
            {
                var parentContext = context.Items[typeof(ChartYAxisPlotBandLabelSettingsTagHelper)] as ChartYAxisPlotBandLabelSettingsTagHelper;
                parentContext.Padding = this;
            }
        }
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public double? Bottom { get; set; }

        public double? Left { get; set; }

        public double? Right { get; set; }

        public double? Top { get; set; }

        /// <summary>
        /// Only the sides that were given become entries. For example, bottom="0" still yields
        /// "bottom" mapped to 0, because the check is for presence and not for a non-zero value.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Bottom.HasValue)
            {
                result["bottom"] = Bottom;
            }
            if (Left.HasValue)
            {
                result["left"] = Left;
            }
            if (Right.HasValue)
            {
                result["right"] = Right;
            }
            if (Top.HasValue)
            {
                result["top"] = Top;
            }

            return result;
        }
    }
}
