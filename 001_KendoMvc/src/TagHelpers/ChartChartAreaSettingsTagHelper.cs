/*
 * Holds options for the area of a chart, stock chart or sparkline, and assigns itself to the
 * ChartArea property of the ChartTagHelper found in the shared context items. Serialize writes
 * background, height, width and opacity under their client names, each only when it is set.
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
    /// The whole area of a chart. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("chart-area", ParentTag = "kendo-chart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("chart-area", ParentTag = "kendo-stockchart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("chart-area", ParentTag = "kendo-sparkline", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartChartAreaSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The lookup key is always typeof(ChartTagHelper), whichever of the three parent tags
            // encloses this one. If no item has that key, nothing is assigned.
            var parentType = typeof(ChartTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartTagHelper).ChartArea = this;
            }
        }

        public string Background { get; set; }

        public double? Height { get; set; }

        public double? Width { get; set; }

        public double? Opacity { get; set; }

        /// <summary>
        /// Numbers are written as nullable doubles. A Height of 0 counts as set and is written as
        /// 0; only null is skipped.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            if (Height.HasValue)
            {
                result["height"] = Height;
            }

            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            return result;
        }
    }
}
