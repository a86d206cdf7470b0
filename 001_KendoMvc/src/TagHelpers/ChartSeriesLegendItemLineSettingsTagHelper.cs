/*
 * Holds the color, dash type and opacity of a legend item's line and passes itself to the parent
 * legend item's Line property. The element takes no end tag, so it has no children, and it does
 * not register itself in the context items. SerializeSettings writes only the values that were
 * supplied.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

using Kendo.Mvc.Extensions;


using Kendo.Mvc.UI;


using Kendo.Mvc.Infrastructure;



namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches a line tag only when its parent is legend-item. A line directly under series-item is
    /// handled by a different tag helper.
    /// </summary>
    [HtmlTargetElement("line", ParentTag = "legend-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesLegendItemLineSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        public string Color
        {
            get; set;
        }
        public DashType? DashType
        {
            get; set;
        }
        public double? Opacity
        {
            get; set;
        }

        /// <summary>
        /// If the legend item is not found under its type key, nothing is attached and these
        /// settings are dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesLegendItemSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesLegendItemSettingsTagHelper).Line = this;
            }
        }

        public Dictionary<string, Object> Serialize() => SerializeSettings();

        internal Dictionary<string, Object> SerializeSettings()
        {
            var settings = new Dictionary<string, Object>();
            if (Color?.HasValue() == true)
            {
                settings["color"] = Color;
            }
            // DashType is written through its Serialize extension rather than as the raw enum
            // value.
            if (DashType.HasValue)
            {
                settings["dashType"] = DashType.Serialize();
            }
            // Only HasValue is checked, so an opacity of 0 is still written.
            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }
            return settings;
        }
    }
}
