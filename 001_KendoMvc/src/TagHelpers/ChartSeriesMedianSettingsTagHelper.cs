/*
 * Reads the attributes of a median element inside series-item into a dictionary of line settings.
 * It registers itself as the Median of the enclosing ChartSeriesTagHelper kept in context.Items.
 * Serialize returns what SerializeSettings builds.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("median", ParentTag = "series-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesMedianSettingsTagHelper : TagHelperChildBase
    {
        public ChartSeriesMedianSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        
        /// <summary>
        /// If no ChartSeriesTagHelper is stored under that type key, the median is not linked to
        /// any series.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentHelperType = typeof(ChartSeriesTagHelper);
            if (context.Items.ContainsKey(parentHelperType))
            {
                ((ChartSeriesTagHelper)context.Items[parentHelperType]).Median = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        public string Color { get; set; }

        public DashType? DashType { get; set; }

        public double? Opacity { get; set; }

        public double? Width { get; set; }

        /// <summary>
        /// Each key is written only when its value is present. With opacity 0.5 and dashType set,
        /// the dictionary holds those two entries, with the dash type converted by its Serialize
        /// extension. No color or width key appears, and with no attributes the dictionary is
        /// empty.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();
            if (this.Color?.HasValue() == true)
            {
                settings["color"] = this.Color;
            }

            if (this.DashType.HasValue)
            {
                settings["dashType"] = this.DashType.Serialize();
            }

            if (this.Opacity.HasValue)
            {
                settings["opacity"] = this.Opacity;
            }

            if (this.Width.HasValue)
            {
                settings["width"] = this.Width;
            }

            return settings;
        }
    }
}
