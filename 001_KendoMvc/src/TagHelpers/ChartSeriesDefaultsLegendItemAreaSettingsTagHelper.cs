/*
 * Collects the background and opacity attributes of an area tag inside a legend-item and hands
 * them to the enclosing legend-item helper as its Area. Serialize returns only the options that
 * were actually set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("area", ParentTag = "legend-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsLegendItemAreaSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // When no legend-item helper is stored in the context items under this type, nothing
            // is attached and these attributes are dropped.
            var parentType = typeof(ChartSeriesDefaultsLegendItemSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                ((ChartSeriesDefaultsLegendItemSettingsTagHelper)context.Items[parentType]).Area = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        #region Properties

        public string Background { get; set; }
        public double? Opacity { get; set; }

        #endregion

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // A null Background short-circuits to null, which is not equal to true, so the key is
            // written only when the HasValue extension returns true.
            if (Background?.HasValue() == true)
            {
                result["background"] = Background;
            }
            // An opacity of 0 is still written; only null is skipped.
            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            return result;
        }
    }
}
