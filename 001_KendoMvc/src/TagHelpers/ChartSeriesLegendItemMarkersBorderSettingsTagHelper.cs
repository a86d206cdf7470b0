/*
 * Carries the border color and dash type of a legend item's markers and assigns itself to that
 * markers tag helper's Border property. Other tag helpers can also match a border tag inside
 * markers. This one attaches only when a ChartSeriesLegendItemMarkersSettingsTagHelper entry
 * exists in the context items. SerializeSettings writes color from either a handler or a plain
 * value, plus the dash type when given.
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
    public class ChartSeriesLegendItemMarkersBorderSettingsTagHelper : TagHelperChildBase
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
        public DashType? DashType
        {
            get; set;
        }

        /// <summary>
        /// When the lookup finds no legend item markers entry, for example under another kind of
        /// markers, the instance stays unattached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesLegendItemMarkersSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesLegendItemMarkersSettingsTagHelper).Border = this;
            }
        }

        public Dictionary<string, Object> Serialize() => SerializeSettings();

        internal Dictionary<string, Object> SerializeSettings()
        {
            var settings = new Dictionary<string, Object>();
            // With ColorHandler "getColor" and Color "blue", only CreateHandler("getColor") is
            // stored under "color".
            if (ColorHandler?.HasValue() == true)
            {
                settings["color"] = CreateHandler(ColorHandler);
            } 
            else if (Color?.HasValue() == true)
            {
                settings["color"] = Color;
            }
            // The dash type is converted by its Serialize extension and is omitted when unset.
            if (DashType.HasValue)
            {
                settings["dashType"] = DashType.Serialize();
            }
            return settings;
        }
    }
}
