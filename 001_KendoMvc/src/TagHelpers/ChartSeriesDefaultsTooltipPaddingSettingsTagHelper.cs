/*
 * Builds the padding options of the series-defaults tooltip from four optional sides and hands
 * itself to the tooltip settings helper kept in context.Items. Serialize writes a key only for
 * each side that was given, so padding with just top and left set yields two entries.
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
    /// Padding of the default series tooltip. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("chart-series-defaults-tooltip-padding", ParentTag = "tooltip", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsTooltipPaddingSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Assigns this instance to the tooltip helper's Padding, so a repeated padding element
        /// replaces the earlier one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesDefaultsTooltipSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesDefaultsTooltipSettingsTagHelper).Padding = this;
            }
        }

        public double? Bottom { get; set; }

        public double? Left { get; set; }

        public double? Right { get; set; }

        public double? Top { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // The sides are independent: Bottom = 4 with the others unset gives { "bottom": 4 },
            // and no zeros are filled in for the missing sides.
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

            // Returns an empty dictionary when no side was set.
            return result;
        }
    }
}
