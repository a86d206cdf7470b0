/*
 * Gathers the attributes of a chart-series-notes-icon element under notes into a dictionary and
 * registers itself as the Icon of a ChartSeriesNotesSettingsTagHelper found in context.Items. A
 * nested border element sets Border through its own AddSelfToParent, and SerializeSettings nests
 * that border's output. Unlike the marker helpers, each setting here is a literal with no handler
 * variant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("chart-series-notes-icon", ParentTag = "notes", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("border")]
    [SuppressTagRendering]
    public class ChartSeriesNotesIconSettingsTagHelper : TagHelperChildBase
    {
        public ChartSeriesNotesIconSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        
        /// <summary>
        /// Without a notes helper stored under that type key, the icon is not attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentHelperType = typeof(ChartSeriesNotesSettingsTagHelper);
            if (context.Items.ContainsKey(parentHelperType))
            {
                ((ChartSeriesNotesSettingsTagHelper)context.Items[parentHelperType]).Icon = this;
            }
        }
        
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }
        
        public string Background { get; set; }

        /// <summary>
        /// Set by ChartSeriesNotesIconBorderSettingsTagHelper rather than from an attribute; it is
        /// null when no border child is written.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesNotesIconBorderSettingsTagHelper Border { get; set; }

        public double? Size { get; set; }

        public string Type { get; set; }

        public bool? Visible { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();
            if (this.Background?.HasValue() == true)
            {
                settings["background"] = this.Background;
            }

            // An empty border dictionary is skipped, so a bare border element adds no border key.
            if (this.Border != null)
            {
                Dictionary<string, object> borderSettings = Border.Serialize();
                if (borderSettings.Any())
                {
                    settings["border"] = borderSettings;
                }
            }

            if (this.Size.HasValue)
            {
                settings["size"] = this.Size;
            }

            // Type is a plain string here and is stored as given, with no enum conversion.
            if (this.Type?.HasValue() == true)
            {
                settings["type"] = this.Type;
            }

            if (this.Visible.HasValue)
            {
                settings["visible"] = this.Visible;
            }

            return settings;
        }
    }
}
