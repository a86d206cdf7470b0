/*
 * Holds border options for the to labels of the series defaults, and assigns itself to the Border
 * property of the labels-to helper found in the shared context items. Serialize writes color,
 * dashType and width, each only when it is set.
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
    /// Border of the default labels of range ends. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "chart-series-defaults-labels-to", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsLabelsToBorderSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesDefaultsLabelsToSettingsTagHelper);

            // If no ChartSeriesDefaultsLabelsToSettingsTagHelper is in context.Items, the border
            // is not attached anywhere.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesDefaultsLabelsToSettingsTagHelper).Border = this;
            }
        }

        public string Color { get; set; }

        public DashType? DashType { get; set; }

        public double? Width { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            // The enum goes through the Serialize extension only after the HasValue check, so a
            // null value never reaches it.
            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }

            // A width of 0 is written as 0; only null is left out.
            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
