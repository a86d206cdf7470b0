/*
 * Reads the color, dash type and opacity of a line tag inside a legend-item and hands itself to
 * the legend-item helper as Line. Serialize returns only the options that were set, so a bare line
 * tag yields an empty dictionary, which the parent then omits.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("line", ParentTag = "legend-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsLegendItemLineSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // If the legend-item helper is not in the context items under this type, the line
            // settings are dropped.
            var parentType = typeof(ChartSeriesDefaultsLegendItemSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                ((ChartSeriesDefaultsLegendItemSettingsTagHelper)context.Items[parentType]).Line = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        #region Properties

        public string Color { get; set; }
        public DashType? DashType { get; set; }
        public double? Opacity { get; set; }

        #endregion

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            // DashType is converted through its Serialize extension, while Opacity below is
            // written as the number itself, with 0 kept and null skipped.
            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }
            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            return result;
        }
    }
}
