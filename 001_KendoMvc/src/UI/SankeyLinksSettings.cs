/*
 * Builds the JSON for the link options of a Sankey chart. Color and opacity are written when set,
 * and ColorType goes through its Serialize extension. The focus highlight, highlight and labels
 * objects are serialized with ToJson and nested only when they have entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyLinksSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyLinksSettings : JsonObject
    {
        public SankeyLinksSettings()
        {
            // Serialize calls ToJson on these three objects without a null check, so the
            // constructor creates each one.
            FocusHighlight = new SankeyLinksFocusHighlightSettings();
            Highlight = new SankeyLinksHighlightSettings();
            Labels = new SankeyLinksLabelsSettings();
        }

        public string Color { get; set; }

        public SankeyLinksFocusHighlightSettings FocusHighlight { get; set; }

        public SankeyLinksHighlightSettings Highlight { get; set; }

        public SankeyLinksLabelsSettings Labels { get; set; }

        public double? Opacity { get; set; }

        public LinkColorType? ColorType { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }
            // For example, setting only FocusHighlight.Border.Color gives two levels of nesting,
            // "focusHighlight" then "border". Each level adds its key only when the level below is
            // non-empty.
            var focusHighlightJson = FocusHighlight.ToJson();
            if (focusHighlightJson.Any())
            {
                json["focusHighlight"] = focusHighlightJson;
            }
            var highlightJson = Highlight.ToJson();
            if (highlightJson.Any())
            {
                json["highlight"] = highlightJson;
            }
            var labelsJson = Labels.ToJson();
            if (labelsJson.Any())
            {
                json["labels"] = labelsJson;
            }
            if (Opacity.HasValue)
            {
                json["opacity"] = Opacity;
            }
            if (ColorType.HasValue)
            {
                json["colorType"] = ColorType.Value.Serialize();
            }
        }
    }
}
