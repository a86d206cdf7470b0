/*
 * Gathers the label options of a Sankey chart into one JSON dictionary. Plain values are written
 * only when set, and Position goes through its Serialize extension. The border, margin, offset,
 * padding and stroke objects are each serialized through ToJson and nested under their key only
 * when that output has entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyLabelsSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyLabelsSettings : JsonObject
    {
        public SankeyLabelsSettings()
        {
            // Serialize calls ToJson on all five nested objects without a null check, so the
            // constructor creates each of them and callers fill in their properties.
            Border = new SankeyLabelsBorderSettings();
            Margin = new SankeyLabelsMarginSettings();
            Offset = new SankeyLabelsOffsetSettings();
            Padding = new SankeyLabelsPaddingSettings();
            Stroke = new SankeyLabelsStrokeSettings();
        }

        public string Align { get; set; }

        public SankeyLabelsBorderSettings Border { get; set; }

        public string Color { get; set; }

        public string Font { get; set; }

        public SankeyLabelsMarginSettings Margin { get; set; }

        public SankeyLabelsOffsetSettings Offset { get; set; }

        public SankeyLabelsPaddingSettings Padding { get; set; }

        public SankeyLabelsStrokeSettings Stroke { get; set; }

        public bool? Visible { get; set; }

        public LabelPosition? Position { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Align.HasValue())
            {
                json["align"] = Align;
            }
            // For example, with only Border.Width = 1 set, borderJson holds one entry and "border"
            // is added. Nested objects whose output is empty add no key.
            var borderJson = Border.ToJson();
            if (borderJson.Any())
            {
                json["border"] = borderJson;
            }
            if (Color.HasValue())
            {
                json["color"] = Color;
            }
            if (Font.HasValue())
            {
                json["font"] = Font;
            }
            var marginJson = Margin.ToJson();
            if (marginJson.Any())
            {
                json["margin"] = marginJson;
            }
            var offsetJson = Offset.ToJson();
            if (offsetJson.Any())
            {
                json["offset"] = offsetJson;
            }
            var paddingJson = Padding.ToJson();
            if (paddingJson.Any())
            {
                json["padding"] = paddingJson;
            }
            var strokeJson = Stroke.ToJson();
            if (strokeJson.Any())
            {
                json["stroke"] = strokeJson;
            }
            if (Visible.HasValue)
            {
                json["visible"] = Visible;
            }
            if (Position.HasValue)
            {
                // Position is converted by its Serialize extension rather than written as the enum
                // value.
                json["position"] = Position.Value.Serialize();
            }
        }
    }
}
