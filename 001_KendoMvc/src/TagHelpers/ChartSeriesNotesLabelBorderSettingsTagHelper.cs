/*
 * Converts a border element nested in chart-series-notes-label into color, dashType and width
 * settings. It registers itself as the Border of the ChartSeriesNotesLabelSettingsTagHelper stored
 * in context.Items.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("border", ParentTag = "chart-series-notes-label", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesNotesLabelBorderSettingsTagHelper : TagHelperChildBase
    {
        public ChartSeriesNotesLabelBorderSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        
        /// <summary>
        /// When no label helper is stored under that type key, the border is not attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentHelperType = typeof(ChartSeriesNotesLabelSettingsTagHelper);
            if (context.Items.ContainsKey(parentHelperType))
            {
                ((ChartSeriesNotesLabelSettingsTagHelper)context.Items[parentHelperType]).Border = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        public string Color { get; set; }

        public DashType? DashType { get; set; }

        public double? Width { get; set; }

        /// <summary>
        /// Each key appears only when its value was given. With color "red" and width 1, the result
        /// holds those two entries and no dashType. DashType is stored through its Serialize
        /// extension.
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

            if (this.Width.HasValue)
            {
                settings["width"] = this.Width;
            }

            return settings;
        }
    }
}
