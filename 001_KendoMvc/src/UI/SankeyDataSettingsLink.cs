/*
 * Describes one Sankey link: its source and target ids, its value, its opacity and how it is
 * colored. Serialize writes only the members that were set. The highlight settings are nested
 * under "highlight" only when their own serialization produces entries, and the color type is
 * written in its lowercase string form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class SankeyDataSettingsLink : JsonObject
    {
        public SankeyDataSettingsLink()
        {
            // Created up front so Serialize can call ToJson on it; with no opacity values set it
            // yields an empty dictionary and no "highlight" key.
            Highlight = new SankeyDataLinkHighlightSettings();
        }

        public string Color { get; set; }
        
        public SankeyDataLinkHighlightSettings Highlight { get; set; }
        
        public double? Opacity { get; set; }
        
        public double? SourceId { get; set; }
        
        public double? TargetId { get; set; }
        
        public double? Value { get; set; }
        
        public LinkColorType? ColorType { get; set; }
        
        protected override void Serialize(IDictionary<String, Object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            IDictionary<string, object> highlightJson = Highlight.ToJson();

            if (highlightJson.Any())
            {
                json["highlight"] = highlightJson;
            }

            // For a nullable double, comparing with null is the same test as HasValue, so an unset
            // value adds no key.
            if (Opacity != null)
            {
                json["opacity"] = Opacity;
            }

            if (SourceId != null)
            {
                json["sourceId"] = SourceId;
            }

            if (TargetId != null)
            {
                json["targetId"] = TargetId;
            }

            if (Value != null)
            {
                json["value"] = Value;
            }

            if (ColorType.HasValue)
            {
                // The color type is written as a lowercase string; for example,
                // LinkColorType.Target becomes "target".
                json["colorType"] = ColorType.HasValue ? ColorType.Value.Serialize() : null;
            }
        }
    }
}
