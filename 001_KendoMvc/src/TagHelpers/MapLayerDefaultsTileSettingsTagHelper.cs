/*
 * Holds the defaults for a map's tile layers. Opacity, URL template and subdomains come from
 * attributes, and attribution comes from a child tag. The helper stores itself as the Tile of the
 * enclosing layer-defaults helper, which serializes it under "tile".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;tile&gt; in &lt;layer-defaults&gt;: the defaults of the map's tile layers.
    /// </summary>
    [RestrictChildren("attribution")]
    [SuppressTagRendering]
    [HtmlTargetElement("tile", ParentTag = "layer-defaults", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class MapLayerDefaultsTileSettingsTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public MapLayerDefaultsTileAttributionSettingsTagHelper Attribution { get; set; }

        public double? Opacity { get; set; }

        public string UrlTemplate { get; set; }

        public string[] Subdomains { get; set; }

        /// <summary>
        /// With no layer-defaults helper in context.Items these defaults are dropped, and a later
        /// tile tag replaces an earlier one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(MapLayerDefaultsSettingsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as MapLayerDefaultsSettingsTagHelper).Tile = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            var attribution = Attribution?.Serialize();
            if (attribution != null && attribution.Any())
            {
                settings["attribution"] = attribution;
            }
            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }
            // The template string is written exactly as bound, with no expansion here.
            if (UrlTemplate.HasValue())
            {
                settings["urlTemplate"] = UrlTemplate;
            }
            // A null or zero-length array is left out. Otherwise the array itself is stored, so
            // the output lists the bound subdomains in their order.
            if (Subdomains != null && Subdomains.Any())
            {
                settings["subdomains"] = Subdomains;
            }

            return settings;
        }
    }
}
