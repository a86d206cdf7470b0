/*
 * Describes one map layer declared by a layer tag inside layers. Its attributes cover every layer
 * type at once: tile URL and subdomains, Bing key, imagery set and culture, bubble data fields and
 * symbol, plus opacity and z-index. The attribution, map-style and tooltip children fill the
 * matching properties. Each layer hands itself to the enclosing layers helper, and MapTagHelper
 * later calls Serialize on every collected layer to build the "layers" list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A layer of the map (&lt;layer&gt; in &lt;layers&gt;), with its attribution, style and tooltip children.
    /// </summary>
    [RestrictChildren("attribution", "map-style", "tooltip")]
    [SuppressTagRendering]
    [HtmlTargetElement("layer", ParentTag = "layers", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class MapLayerTagHelper : TagHelperCollectionItemBase, IMapStyleParent<MapStyleSettingsTagHelper>, IMapToolTipParent<MapTooltipTagHelper>
    {
        [HtmlAttributeNotBound]
        public MapLayerAttributionSettingsTagHelper Attribution { get; set; }

        [HtmlAttributeNotBound]
        public MapStyleSettingsTagHelper Style { get; set; }

        [HtmlAttributeNotBound]
        public MapTooltipTagHelper Tooltip { get; set; }

        /// <summary>
        /// The layer type: "tile", "bing", "shape", "bubble" or "marker".
        /// </summary>
        public string Type { get; set; }

        public string UrlTemplate { get; set; }

        public string[] Subdomains { get; set; }

        public double? Opacity { get; set; }

        public double? ZIndex { get; set; }

        public string Key { get; set; }

        public string ImagerySet { get; set; }

        public string Culture { get; set; }

        public string LocationField { get; set; }

        public string TitleField { get; set; }

        public string ValueField { get; set; }

        public string Symbol { get; set; }

        /// <summary>
        /// Layers are passed to Add rather than assigned to a property, so several layer tags give
        /// several entries. With no layers helper in context.Items the layer is dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(MapLayersTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as MapLayersTagHelper).Add(this);
            }
        }

        /// <summary>
        /// No option is checked against Type: every set value is written whatever the type. A layer
        /// with nothing set serializes to an empty dictionary. For example, type="bubble"
        /// location-field="Location" value-field="Pop" gives {"type": "bubble", "locationField":
        /// "Location", "valueField": "Pop"}.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }
            if (UrlTemplate.HasValue())
            {
                settings["urlTemplate"] = UrlTemplate;
            }
            if (Subdomains != null && Subdomains.Any())
            {
                settings["subdomains"] = Subdomains;
            }
            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }
            if (ZIndex.HasValue)
            {
                settings["zIndex"] = ZIndex;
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
            if (LocationField.HasValue())
            {
                settings["locationField"] = LocationField;
            }
            if (TitleField.HasValue())
            {
                settings["titleField"] = TitleField;
            }
            if (ValueField.HasValue())
            {
                settings["valueField"] = ValueField;
            }
            if (Symbol.HasValue())
            {
                settings["symbol"] = Symbol;
            }
            // Nested objects are written only when they have at least one entry, so an empty
            // attribution, style or tooltip tag leaves no key. Style and tooltip are read through
            // their SerializeSettings methods.
            if (Attribution != null)
            {
                var attribution = Attribution.Serialize();
                if (attribution.Any())
                {
                    settings["attribution"] = attribution;
                }
            }
            if (Style != null)
            {
                var style = Style.SerializeSettings();
                if (style.Any())
                {
                    settings["style"] = style;
                }
            }
            if (Tooltip != null)
            {
                var tooltip = Tooltip.SerializeSettings();
                if (tooltip.Any())
                {
                    settings["tooltip"] = tooltip;
                }
            }
            return settings;
        }
    }
}
