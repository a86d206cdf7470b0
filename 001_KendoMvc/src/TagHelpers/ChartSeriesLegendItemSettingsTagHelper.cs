/*
 * Collects a chart series' legend item settings: the cursor, type and visual attributes, plus the
 * area, highlight, line and markers children that set the matching properties through their own
 * AddSelfToParent. AddSelfToParent hands this instance to ChartSeriesTagHelper.LegendItem when
 * that tag helper is in the context items. SerializeSettings nests each child's dictionary under
 * its own key only when that dictionary is non-empty, and it writes the plain attributes only when
 * they have a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

using Kendo.Mvc.Extensions;


using Kendo.Mvc.UI;


using Kendo.Mvc.Infrastructure;



namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches legend-item directly under series-item, and RestrictChildren limits its children to
    /// area, highlight, line and markers.
    /// </summary>
    [HtmlTargetElement("legend-item", ParentTag = "series-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("area", "highlight", "line", "markers")]
    [SuppressTagRendering]
    public class ChartSeriesLegendItemSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// This property and the other child-typed properties are filled by child tag helpers, not
        /// bound from attributes.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesLegendItemAreaSettingsTagHelper Area
        {
            get; set;
        }
        public string Cursor
        {
            get; set;
        }
        [HtmlAttributeNotBound]
        public ChartSeriesLegendItemHighlightSettingsTagHelper Highlight
        {
            get; set;
        }
        [HtmlAttributeNotBound]
        public ChartSeriesLegendItemLineSettingsTagHelper Line
        {
            get; set;
        }
        [HtmlAttributeNotBound]
        public ChartSeriesLegendItemMarkersSettingsTagHelper Markers
        {
            get; set;
        }
        public string Type
        {
            get; set;
        }
        public string Visual
        {
            get; set;
        }

        /// <summary>
        /// If no series tag helper is registered under its type key, the legend item is not
        /// attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesTagHelper).LegendItem = this;
            }
        }

        public Dictionary<string, Object> Serialize() => SerializeSettings();

        internal Dictionary<string, Object> SerializeSettings()
        {
            var settings = new Dictionary<string, Object>();
            // Each child follows the same rule: a missing child or an empty dictionary adds no
            // key. A line element with no attributes therefore produces no "line" entry.
            if (Area != null)
            {
                var areaSettings = Area.Serialize();
                if (areaSettings.Any())
                {
                    settings["area"] = areaSettings;
                }
            }
            if (Cursor?.HasValue() == true)
            {
                settings["cursor"] = Cursor;
            }
            if (Highlight != null)
            {
                var highlightSettings = Highlight.Serialize();
                if (highlightSettings.Any())
                {
                    settings["highlight"] = highlightSettings;
                }
            }
            if (Line != null)
            {
                var lineSettings = Line.Serialize();
                if (lineSettings.Any())
                {
                    settings["line"] = lineSettings;
                }
            }
            if (Markers != null)
            {
                var markersSettings = Markers.Serialize();
                if (markersSettings.Any())
                {
                    settings["markers"] = markersSettings;
                }
            }
            // Type here is a plain string written as given. The markers child instead uses an enum
            // that is serialized.
            if (Type?.HasValue() == true)
            {
                settings["type"] = Type;
            }
            // Visual is passed through CreateHandler rather than stored as text.
            if (Visual?.HasValue() == true)
            {
                settings["visual"] = CreateHandler(Visual);
            }
            return settings;
        }
    }
}
