/*
 * Reads a color, a color handler and a dash type from a border tag under a legend-item's markers,
 * and attaches itself as Border of that markers helper. Serialize emits at most a "color" entry
 * and a "dashType" entry.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("border", ParentTag = "markers", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsLegendItemMarkersBorderSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The highlight markers border also matches a border inside markers; this check on the
            // legend-item markers type decides whether this instance attaches.
            var parentType = typeof(ChartSeriesDefaultsLegendItemMarkersSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                ((ChartSeriesDefaultsLegendItemMarkersSettingsTagHelper)context.Items[parentType]).Border = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        #region Properties

        public string Color { get; set; }
        public string ColorHandler { get; set; }
        public DashType? DashType { get; set; }

        #endregion

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // ColorHandler outranks Color: with both set, only the handler built by CreateHandler
            // is written.
            if (ColorHandler?.HasValue() == true)
            {
                result["color"] = CreateHandler(ColorHandler);
            }
            else if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            // An empty result here makes the parent markers helper leave out its "border" key.
            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }

            return result;
        }
    }
}
