/*
 * Holds the four margin sides of a Y axis plot band label, each of which is optional, from a
 * margin element. When processed, the helper assigns itself as Margin to the
 * ChartYAxisPlotBandLabelSettingsTagHelper stored in context.Items. Serialize then returns one
 * numeric entry for each side that was given.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches a margin element directly inside a label element, written without an end tag.
    /// </summary>
    [HtmlTargetElement("margin", ParentTag = "label", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartYAxisPlotBandLabelMarginSettingsTagHelper : TagHelperChildBase
    {
        public ChartYAxisPlotBandLabelMarginSettingsTagHelper() : base() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is located by the plot band label helper's type. If that entry is
            // missing, Margin is never assigned.
            if (context.Items.ContainsKey(typeof(ChartYAxisPlotBandLabelSettingsTagHelper)))
            {
                var parentContext = context.Items[typeof(ChartYAxisPlotBandLabelSettingsTagHelper)] as ChartYAxisPlotBandLabelSettingsTagHelper;
                parentContext.Margin = this;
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
        /// Sides that are left unset are omitted, not written as zero. For example, top="5"
        /// left="10" yields just "left" mapped to 10 and "top" mapped to 5.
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
