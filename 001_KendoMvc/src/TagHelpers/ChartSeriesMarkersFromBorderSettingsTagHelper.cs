/*
 * Carries the color and width of the border used by a series markers "from" element, each given as
 * either a handler name or a plain value. It assigns itself to
 * ChartSeriesMarkersFromSettingsTagHelper.Border when that tag helper is present in the context
 * items. SerializeSettings writes each key at most once, with the handler taking precedence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

using Kendo.Mvc.Extensions;


using Kendo.Mvc.UI;


using Kendo.Mvc.Infrastructure;



namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches only the element named chart-series-markers-from-border directly inside from, not a
    /// plain border element.
    /// </summary>
    [HtmlTargetElement("chart-series-markers-from-border", ParentTag = "from", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesMarkersFromBorderSettingsTagHelper : TagHelperChildBase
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
        /// If no ChartSeriesMarkersFromSettingsTagHelper is stored under its type key, the border
        /// is not attached and its settings are lost.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesMarkersFromSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesMarkersFromSettingsTagHelper).Border = this;
            }
        }

        public Dictionary<string, Object> Serialize() => SerializeSettings();

        internal Dictionary<string, Object> SerializeSettings()
        {
            var settings = new Dictionary<string, Object>();
            // ColorHandler "c" with Color "red" stores only CreateHandler("c") under "color". With
            // no handler and an unset color, no "color" key is written.
            if (ColorHandler?.HasValue() == true)
            {
                settings["color"] = CreateHandler(ColorHandler);
            } 
            else if (Color?.HasValue() == true)
            {
                settings["color"] = Color;
            }
            // The handler wins over Width. Without a handler, any supplied Width is written,
            // including 0.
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
