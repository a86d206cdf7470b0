/*
 * Reads a color, a color handler and a dash type from a border tag under the markers of a
 * legend-item highlight, and attaches itself as Border of that markers helper. Serialize yields at
 * most a color entry and a dash type entry.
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
    public class ChartSeriesDefaultsLegendItemHighlightMarkersBorderSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Another border helper also matches a border inside markers; this ContainsKey check
            // on the highlight markers type decides whether this one attaches.
            var parentType = typeof(ChartSeriesDefaultsLegendItemHighlightMarkersSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                ((ChartSeriesDefaultsLegendItemHighlightMarkersSettingsTagHelper)context.Items[parentType]).Border = this;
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

            // When both are given, ColorHandler wins and Color is ignored; the handler is passed
            // through CreateHandler rather than written as plain text.
            if (ColorHandler?.HasValue() == true)
            {
                result["color"] = CreateHandler(ColorHandler);
            }
            else if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            if (DashType.HasValue)
            {
                // The enum is converted through the Serialize extension rather than stored
                // directly.
                result["dashType"] = DashType.Serialize();
            }

            return result;
        }
    }
}
