/*
 * Serializes the area element inside a series legend-item, a tag declared without an end tag, into
 * at most two options: background and opacity. It registers itself as the Area of the
 * ChartSeriesLegendItemSettingsTagHelper found in the shared context items.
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
    /// The area of a series' legend item. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("area", ParentTag = "legend-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesLegendItemAreaSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesLegendItemSettingsTagHelper);

            // If the legend item helper is absent from context.Items, this area is not attached
            // anywhere.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesLegendItemSettingsTagHelper).Area = this;
            }
        }

        public string Background { get; set; }

        public double? Opacity { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            // Opacity is copied as given: a value of 0 is kept, and no clamping to a range happens
            // here.
            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            return result;
        }
    }
}
