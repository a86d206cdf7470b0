/*
 * Converts a negative-values element inside series-item into a settings dictionary with color and
 * visible keys. It registers itself as the NegativeValues of the enclosing ChartSeriesTagHelper
 * stored in context.Items.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("negative-values", ParentTag = "series-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesNegativeValuesSettingsTagHelper : TagHelperChildBase
    {
        public ChartSeriesNegativeValuesSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        
        /// <summary>
        /// Nothing is attached if no ChartSeriesTagHelper is stored under that type key.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentHelperType = typeof(ChartSeriesTagHelper);
            if (context.Items.ContainsKey(parentHelperType))
            {
                ((ChartSeriesTagHelper)context.Items[parentHelperType]).NegativeValues = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        public string Color { get; set; }

        public bool? Visible { get; set; }

        /// <summary>
        /// Visible is stored whenever it is set, so an explicit false still appears as visible
        /// false. An omitted attribute leaves the key out, and with no color either an empty
        /// dictionary is returned.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();
            if (this.Color?.HasValue() == true)
            {
                settings["color"] = this.Color;
            }

            if (this.Visible.HasValue)
            {
                settings["visible"] = this.Visible;
            }

            return settings;
        }
    }
}
