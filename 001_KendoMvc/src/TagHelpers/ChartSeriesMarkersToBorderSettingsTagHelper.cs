/*
 * Turns the attributes of a chart-series-markers-to-border element into a dictionary of border
 * settings and attaches itself to the enclosing `to` element. AddSelfToParent finds a
 * ChartSeriesMarkersToSettingsTagHelper in context.Items under that type and sets its Border to
 * this instance. The parent later nests this helper's Serialize output under its "border" key.
 * Each setting can come from a literal value or from a handler name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("chart-series-markers-to-border", ParentTag = "to", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesMarkersToBorderSettingsTagHelper : TagHelperChildBase
    {
        public ChartSeriesMarkersToBorderSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        
        /// <summary>
        /// If no parent helper is stored under that type key, nothing is attached and this border's
        /// settings are lost.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentHelperType = typeof(ChartSeriesMarkersToSettingsTagHelper);
            if (context.Items.ContainsKey(parentHelperType))
            {
                ((ChartSeriesMarkersToSettingsTagHelper)context.Items[parentHelperType]).Border = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        public string Color { get; set; }

        public string ColorHandler { get; set; }

        public double? Width { get; set; }

        public string WidthHandler { get; set; }

        /// <summary>
        /// For each setting the handler wins over the literal. With ColorHandler set and Color
        /// "red", the color key holds the CreateHandler result and "red" is ignored. A key with
        /// neither is left out, so an element with no attributes yields an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();
            if (this.ColorHandler?.HasValue() == true)
            {
                settings["color"] = this.CreateHandler(this.ColorHandler);
            }
            else if (this.Color?.HasValue() == true)
            {
                settings["color"] = this.Color;
            }

            if (this.WidthHandler?.HasValue() == true)
            {
                settings["width"] = this.CreateHandler(this.WidthHandler);
            }
            else if (this.Width.HasValue)
            {
                settings["width"] = this.Width;
            }

            return settings;
        }
    }
}
