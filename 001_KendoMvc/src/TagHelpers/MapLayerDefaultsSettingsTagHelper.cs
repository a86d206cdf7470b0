/*
 * Gathers the per-type layer defaults of a map. The bing, bubble, shape and tile child tags each
 * store themselves in one property here, and a map-marker entry is held in Marker. This helper
 * registers itself as LayerDefaults on the enclosing map. Serialize builds one dictionary holding
 * tileSize plus a nested object for each child that produced settings, and the map writes it under
 * "layerDefaults" when it is not empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;layer-defaults&gt; in &lt;kendo-map&gt;: the defaults of each layer type (bing, bubble,
    /// shape, tile children), written under "layerDefaults".
    /// </summary>
    [RestrictChildren("bing", "bubble", "shape", "tile", "map-marker")]
    [SuppressTagRendering]
    [HtmlTargetElement("layer-defaults", ParentTag = "kendo-map", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class MapLayerDefaultsSettingsTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public MapLayerDefaultsBingSettingsTagHelper Bing { get; set; }

        [HtmlAttributeNotBound]
        public MapLayerDefaultsBubbleSettingsTagHelper Bubble { get; set; }

        [HtmlAttributeNotBound]
        public MapLayerDefaultsShapeSettingsTagHelper Shape { get; set; }

        [HtmlAttributeNotBound]
        public MapLayerDefaultsTileSettingsTagHelper Tile { get; set; }

        [HtmlAttributeNotBound]
        public MapMarkerTagHelper Marker { get; set; }

        public double? TileSize { get; set; }

        /// <summary>
        /// The map is found only through its type key in context.Items. With no such entry the
        /// whole layer-defaults block is dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(MapTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as MapTagHelper).LayerDefaults = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (TileSize.HasValue)
            {
                settings["tileSize"] = TileSize;
            }
            // Undeclared children are null, and declared children with nothing set give empty
            // dictionaries; Add skips both. For example, tile-size="256" with an empty bing tag
            // gives only {"tileSize": 256}.
            Add(settings, "bing", Bing?.Serialize());
            Add(settings, "bubble", Bubble?.Serialize());
            Add(settings, "shape", Shape?.Serialize());
            Add(settings, "tile", Tile?.Serialize());
            Add(settings, "marker", Marker?.Serialize());

            return settings;
        }

        /// <summary>
        /// All five child keys share this helper, so the null-or-empty rule lives in one place.
        /// </summary>
        private static void Add(Dictionary<string, object> settings, string key, Dictionary<string, object> value)
        {
            if (value != null && value.Any())
            {
                settings[key] = value;
            }
        }
    }
}
