/*
 * Reads the highlight element of a series-item and serializes the look of the highlighted series
 * into an options dictionary. The instance attaches itself to the enclosing ChartSeriesTagHelper.
 * That helper's Serialize writes the result under "highlight" only when it is non-empty. Border is
 * not bound from markup and is serialized through its own helper.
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
    /// How a series looks when it is highlighted. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("highlight", ParentTag = "series-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesHighlightSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesTagHelper);

            // Sets the series' Highlight; nothing happens when no series helper is present in
            // context.Items.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesTagHelper).Highlight = this;
            }
        }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public bool? Visible { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesHighlightBorderSettingsTagHelper Border { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            // Visible = false is written as "visible": false; only null omits the key.
            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            if (Border != null)
            {
                var borderSettings = Border.Serialize();

                // Example: a highlight element whose only content is an attribute-less border
                // yields an empty dictionary here, and then again in the series, so no "highlight"
                // key appears at all.
                if (borderSettings.Any())
                {
                    result["border"] = borderSettings;
                }
            }

            return result;
        }
    }
}
