/*
 * Holds the defaults for a map's Bing layers. A bing tag inside layer-defaults binds opacity, key,
 * imagery set and culture from its attributes, and an attribution child fills Attribution. The
 * helper registers itself as the Bing of the enclosing layer-defaults helper and later serializes
 * only the values that were set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;bing&gt; in &lt;layer-defaults&gt;: the defaults of the map's Bing layers.
    /// </summary>
    [RestrictChildren("attribution")]
    [SuppressTagRendering]
    [HtmlTargetElement("bing", ParentTag = "layer-defaults", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class MapLayerDefaultsBingSettingsTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public MapLayerDefaultsBingAttributionSettingsTagHelper Attribution { get; set; }

        public double? Opacity { get; set; }

        public string Key { get; set; }

        public string ImagerySet { get; set; }

        public string Culture { get; set; }

        /// <summary>
        /// The parent is found by its type key in context.Items. Without that entry these settings
        /// are dropped, and a second bing tag replaces the first.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(MapLayerDefaultsSettingsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as MapLayerDefaultsSettingsTagHelper).Bing = this;
            }
        }

        /// <summary>
        /// For example, opacity="0.7" alone gives {"opacity": 0.7}. With nothing set the dictionary
        /// is empty, and MapLayerDefaultsSettingsTagHelper then leaves "bing" out.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            var attribution = Attribution?.Serialize();
            // An attribution that serializes to nothing is omitted rather than written as an empty
            // object.
            if (attribution != null && attribution.Any())
            {
                settings["attribution"] = attribution;
            }
            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }
            if (Key.HasValue())
            {
                settings["key"] = Key;
            }
            if (ImagerySet.HasValue())
            {
                settings["imagerySet"] = ImagerySet;
            }
            if (Culture.HasValue())
            {
                settings["culture"] = Culture;
            }

            return settings;
        }
    }
}
