/*
 * Holds the fill color and opacity of a map-style element and assigns itself as that style's Fill.
 * SerializeSettings emits only the values that were supplied, and the parent style embeds the
 * result under a fill key only when it is non-empty.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Defines the Kendo UI Map style fill of the tag helper API.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("fill", ParentTag = "map-style", TagStructure = TagStructure.WithoutEndTag)]
    public class MapStyleFillSettingsTagHelper : TagHelperChildBase
    {
        #region Properties

        public string Color { get; set; }

        /// <summary>
        /// Nullable, so that an absent attribute can be told apart from an explicit 0.
        /// </summary>
        public double? Opacity { get; set; }

        #endregion

        public MapStyleFillSettingsTagHelper() {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(MapStyleSettingsTagHelper);
            // The parent style is found in context.Items under the MapStyleSettingsTagHelper type;
            // without that entry the fill is not attached anywhere.
            if (context.Items.ContainsKey(key))
            {
                MapStyleSettingsTagHelper parent = context.Items[key] as MapStyleSettingsTagHelper;
                parent.Fill = this;
            }
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if(Color?.HasValue() == true)
            {
                settings["color"] = this.Color;
            }

            // Tested with HasValue, so Opacity = 0 is still written as opacity 0 rather than left
            // out.
            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            
            return this.SerializeSettings();
        }
    }
}
