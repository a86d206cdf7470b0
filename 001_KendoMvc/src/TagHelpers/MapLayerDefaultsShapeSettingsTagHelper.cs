/*
 * Holds the defaults for a map's shape layers: opacity from its attribute, plus attribution and
 * style from child tags. It is stored as the Shape of the enclosing layer-defaults helper and
 * serialized there under "shape".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;shape&gt; in &lt;layer-defaults&gt;: the defaults of the map's shape layers.
    /// </summary>
    [RestrictChildren("attribution", "map-style")]
    [SuppressTagRendering]
    [HtmlTargetElement("shape", ParentTag = "layer-defaults", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class MapLayerDefaultsShapeSettingsTagHelper : TagHelperChildBase, IMapStyleParent<MapStyleSettingsTagHelper>
    {
        [HtmlAttributeNotBound]
        public MapLayerDefaultsShapeAttributionSettingsTagHelper Attribution { get; set; }

        [HtmlAttributeNotBound]
        public MapStyleSettingsTagHelper Style { get; set; }

        public double? Opacity { get; set; }

        /// <summary>
        /// If the layer-defaults helper is missing from context.Items the tag is ignored, and
        /// another shape tag replaces this one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(MapLayerDefaultsSettingsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as MapLayerDefaultsSettingsTagHelper).Shape = this;
            }
        }

        /// <summary>
        /// Only set values are written, and empty attribution or style objects are left out. For
        /// example, opacity="0.5" with a style that has no settings gives just {"opacity": 0.5}.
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
            var style = Style?.Serialize();
            if (style != null && style.Any())
            {
                settings["style"] = style;
            }

            return settings;
        }
    }
}
