/*
 * Holds the defaults for a map's bubble layers, set by a bubble tag inside layer-defaults.
 * Attributes give opacity, the size range and the symbol, while the attribution and map-style
 * children fill Attribution and Style. The helper registers itself as the Bubble of the enclosing
 * layer-defaults helper, which serializes it under "bubble".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;bubble&gt; in &lt;layer-defaults&gt;: the defaults of the map's bubble layers.
    /// </summary>
    [RestrictChildren("attribution", "map-style")]
    [SuppressTagRendering]
    [HtmlTargetElement("bubble", ParentTag = "layer-defaults", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class MapLayerDefaultsBubbleSettingsTagHelper : TagHelperChildBase, IMapStyleParent<MapStyleSettingsTagHelper>
    {
        [HtmlAttributeNotBound]
        public MapLayerDefaultsBubbleAttributionSettingsTagHelper Attribution { get; set; }

        [HtmlAttributeNotBound]
        public MapStyleSettingsTagHelper Style { get; set; }

        public double? Opacity { get; set; }

        public double? MaxSize { get; set; }

        public double? MinSize { get; set; }

        public string Symbol { get; set; }

        /// <summary>
        /// Without a layer-defaults helper in context.Items the tag has no effect, and a later
        /// bubble tag overwrites an earlier one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(MapLayerDefaultsSettingsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as MapLayerDefaultsSettingsTagHelper).Bubble = this;
            }
        }

        /// <summary>
        /// Keys appear only for values that were set, in the order attribution, opacity, maxSize,
        /// minSize, symbol, style. For example, min-size="5" max-size="40" gives {"maxSize": 40,
        /// "minSize": 5}. The two sizes are written as given, without being compared.
        /// </summary>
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
            if (MaxSize.HasValue)
            {
                settings["maxSize"] = MaxSize;
            }
            if (MinSize.HasValue)
            {
                settings["minSize"] = MinSize;
            }
            if (Symbol.HasValue())
            {
                settings["symbol"] = Symbol;
            }
            // Style comes from a map-style child and is read with its Serialize method. A style
            // with no settings leaves no "style" key.
            var style = Style?.Serialize();
            if (style != null && style.Any())
            {
                settings["style"] = style;
            }

            return settings;
        }
    }
}
