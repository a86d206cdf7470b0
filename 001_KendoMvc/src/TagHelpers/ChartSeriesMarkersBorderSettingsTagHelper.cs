/*
 * Carries the color and width of a series' marker border, each given either as a handler name or
 * as a plain value, and assigns itself to ChartSeriesMarkersSettingsTagHelper.Border. Other tag
 * helpers can also match a border tag inside markers. This one attaches only when that markers
 * type is present in the context items. SerializeSettings writes each key at most once, and the
 * handler wins over the plain value.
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
    [HtmlTargetElement("border", ParentTag = "markers", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesMarkersBorderSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        public string Color
        {
            get; set;
        }
        public string ColorHandler
        {
            get; set;
        }
        public double? Width
        {
            get; set;
        }
        public string WidthHandler
        {
            get; set;
        }

        /// <summary>
        /// With no ChartSeriesMarkersSettingsTagHelper entry in the context items, the instance
        /// stays unattached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesMarkersSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesMarkersSettingsTagHelper).Border = this;
            }
        }

        public Dictionary<string, Object> Serialize() => SerializeSettings();

        internal Dictionary<string, Object> SerializeSettings()
        {
            var settings = new Dictionary<string, Object>();
            // ColorHandler "c" with Color "red" stores only CreateHandler("c") under "color".
            if (ColorHandler?.HasValue() == true)
            {
                settings["color"] = CreateHandler(ColorHandler);
            } 
            else if (Color?.HasValue() == true)
            {
                settings["color"] = Color;
            }
            // WidthHandler "w" with Width 2 stores only the handler. Without a handler, a Width of
            // 0 is still written because only HasValue is checked.
            if (WidthHandler?.HasValue() == true)
            {
                settings["width"] = CreateHandler(WidthHandler);
            } 
            else if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            return settings;
        }
    }
}
