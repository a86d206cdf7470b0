/*
 * Turns the border element nested in the series-defaults tooltip into a small options dictionary
 * that holds at most a color and a width. It registers itself on the tooltip settings helper found
 * in context.Items, whose Border property then refers to this instance.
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
    /// Border of the default series tooltip. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("chart-series-defaults-tooltip-border", ParentTag = "tooltip", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsTooltipBorderSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesDefaultsTooltipSettingsTagHelper);

            // Without a tooltip settings helper in the shared items, the border is simply not
            // attached.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesDefaultsTooltipSettingsTagHelper).Border = this;
            }
        }

        public string Color { get; set; }

        public double? Width { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            // A width of 0 is written as "width": 0, and only an unset width is skipped, so an
            // empty result means that neither option was given.
            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
