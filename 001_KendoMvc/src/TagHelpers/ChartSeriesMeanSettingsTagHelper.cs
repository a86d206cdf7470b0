/*
 * Reads the attributes of a mean element inside series-item into a dictionary of line settings. It
 * registers itself as the Mean of the enclosing ChartSeriesTagHelper found in context.Items.
 * Serialize simply returns what SerializeSettings builds.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("mean", ParentTag = "series-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesMeanSettingsTagHelper : TagHelperChildBase
    {
        public ChartSeriesMeanSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        
        /// <summary>
        /// When no ChartSeriesTagHelper is stored under its type key, the mean settings are
        /// attached to no series.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentHelperType = typeof(ChartSeriesTagHelper);
            if (context.Items.ContainsKey(parentHelperType))
            {
                ((ChartSeriesTagHelper)context.Items[parentHelperType]).Mean = this;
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
        /// Only settings that were given are written: Color when HasValue reports true, and the
        /// nullable values when they are set. For example, width 2 alone yields a dictionary
        /// holding just width 2. DashType is stored through its Serialize extension, while opacity
        /// and width go in as numbers.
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
