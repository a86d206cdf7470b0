/*
 * Builds the JSON for a Sankey node label. Serialize, called through the JsonObject base, adds
 * plain values when they are set. It asks each of the five nested settings objects for its own
 * ToJson and keeps a nested key only when that result is non-empty, so an untouched border,
 * margin, offset, padding or stroke adds nothing. Align and Position go out through their
 * Serialize extensions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyDataNodeLabelSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyDataNodeLabelSettings : JsonObject
    {
        /// <summary>
        /// The five nested objects are created here because Serialize calls ToJson on each without
        /// a null check, so none should be replaced with null through its setter.
        /// </summary>
        public SankeyDataNodeLabelSettings()
        {
            Border = new SankeyDataNodeLabelBorderSettings();
            Margin = new SankeyDataNodeLabelMarginSettings();
            Offset = new SankeyDataNodeLabelOffsetSettings();
            Padding = new SankeyDataNodeLabelPaddingSettings();
            Stroke = new SankeyDataNodeLabelStrokeSettings();
        }

        public SankeyDataNodeLabelBorderSettings Border { get; set; }

        public string Color { get; set; }

        public string Font { get; set; }

        public SankeyDataNodeLabelMarginSettings Margin { get; set; }

        public SankeyDataNodeLabelOffsetSettings Offset { get; set; }

        public SankeyDataNodeLabelPaddingSettings Padding { get; set; }

        public SankeyDataNodeLabelStrokeSettings Stroke { get; set; }

        public string Text { get; set; }

        public bool? Visible { get; set; }

        public LabelAlign? Align { get; set; }

        public LabelPosition? Position { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Example: a border with one option set yields a one-entry dictionary and a "border"
            // key; a border with nothing set yields no key.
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
            if (Text.HasValue())
            {
                json["text"] = Text;
            }
            if (Visible.HasValue)
            {
                // Visible false is written; only an unset value is skipped.
                json["visible"] = Visible;
            }
            if (Align.HasValue)
            {
                // Value unwraps the nullable after the HasValue guard, so the non-nullable
                // Serialize extension runs.
                json["align"] = Align.Value.Serialize();
            }
            if (Position.HasValue)
            {
                json["position"] = Position.Value.Serialize();
            }
        }
    }
}
