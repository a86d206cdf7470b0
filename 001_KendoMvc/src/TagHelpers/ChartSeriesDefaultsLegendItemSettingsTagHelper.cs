/*
 * Collects the legend-item options of the chart series defaults and attaches itself to the
 * enclosing series-defaults helper as LegendItem. Its area, highlight, line and markers children
 * each assign themselves to the matching property here from their own AddSelfToParent. Serialize
 * calls each child's Serialize and nests the result under the child's key, alongside the cursor,
 * type and visual attributes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [RestrictChildren("area", "highlight", "line", "markers")]
    [HtmlTargetElement("legend-item", ParentTag = "series-defaults", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsLegendItemSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // If no series-defaults helper is found in the context items under this type, the
            // legend-item settings are dropped.
            var parentType = typeof(ChartSeriesDefaultsSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                ((ChartSeriesDefaultsSettingsTagHelper)context.Items[parentType]).LegendItem = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        #region Properties

        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsLegendItemAreaSettingsTagHelper Area { get; set; }
        public string Cursor { get; set; }
        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsLegendItemHighlightSettingsTagHelper Highlight { get; set; }
        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsLegendItemLineSettingsTagHelper Line { get; set; }
        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsLegendItemMarkersSettingsTagHelper Markers { get; set; }
        public string Type { get; set; }
        public string Visual { get; set; }

        #endregion

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Each child is nested only when its Serialize returns at least one entry, so an empty
            // child tag adds nothing; highlight, line and markers below follow the same rule.
            if (Area != null)
            {
                var area = Area.Serialize();
                if (area.Any())
                {
                    result["area"] = area;
                }
            }
            if (Cursor?.HasValue() == true)
            {
                result["cursor"] = Cursor;
            }
            if (Highlight != null)
            {
                var highlight = Highlight.Serialize();
                if (highlight.Any())
                {
                    result["highlight"] = highlight;
                }
            }
            if (Line != null)
            {
                var line = Line.Serialize();
                if (line.Any())
                {
                    result["line"] = line;
                }
            }
            if (Markers != null)
            {
                var markers = Markers.Serialize();
                if (markers.Any())
                {
                    result["markers"] = markers;
                }
            }
            // Type is a plain string here and is written as given, unlike the marker Type, which
            // is an enum or a handler.
            if (Type?.HasValue() == true)
            {
                result["type"] = Type;
            }
            // Visual is always passed through CreateHandler and is never written as plain text.
            if (Visual?.HasValue() == true)
            {
                result["visual"] = CreateHandler(Visual);
            }

            return result;
        }
    }
}
