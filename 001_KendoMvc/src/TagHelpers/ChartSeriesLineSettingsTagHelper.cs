/*
 * Holds the color, opacity, width and style of a series' line and attaches itself to
 * ChartSeriesTagHelper.Line. The element takes no end tag and does not register itself in the
 * context items. SerializeSettings writes only the values that were supplied, and it converts
 * Style through its Serialize extension.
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
    /// Matches a line tag directly under series-item. A line under legend-item is matched by a
    /// separate tag helper with a different parent.
    /// </summary>
    [HtmlTargetElement("line", ParentTag = "series-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesLineSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        public string Color
        {
            get; set;
        }
        public double? Opacity
        {
            get; set;
        }
        public double? Width
        {
            get; set;
        }
        public ChartSeriesLineStyle? Style
        {
            get; set;
        }

        /// <summary>
        /// When no series tag helper is found under its type key, the line settings are not
        /// attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesTagHelper).Line = this;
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
            // Only HasValue is checked, so an opacity or width of 0 is still written.
            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            // Style is written through its Serialize extension rather than as the raw enum value.
            if (Style.HasValue)
            {
                settings["style"] = Style.Serialize();
            }
            return settings;
        }
    }
}
