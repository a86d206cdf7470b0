/*
 * Turns a border element nested in chart-series-notes-icon into color and width settings and hands
 * itself to the enclosing ChartSeriesNotesIconSettingsTagHelper as its Border. The icon helper
 * nests this Serialize output under its border key only when the output is not empty.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("border", ParentTag = "chart-series-notes-icon", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesNotesIconBorderSettingsTagHelper : TagHelperChildBase
    {
        public ChartSeriesNotesIconBorderSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        
        /// <summary>
        /// If no icon helper is stored in context.Items under its type, this border is dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentHelperType = typeof(ChartSeriesNotesIconSettingsTagHelper);
            if (context.Items.ContainsKey(parentHelperType))
            {
                ((ChartSeriesNotesIconSettingsTagHelper)context.Items[parentHelperType]).Border = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        public string Color { get; set; }

        public double? Width { get; set; }

        /// <summary>
        /// A width of 0 still has a value and is written; only a missing attribute omits the key,
        /// and with no attributes the result is empty.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();
            if (this.Color?.HasValue() == true)
            {
                settings["color"] = this.Color;
            }

            if (this.Width.HasValue)
            {
                settings["width"] = this.Width;
            }

            return settings;
        }
    }
}
