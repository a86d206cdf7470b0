/*
 * Assembles the legend options of a Sankey chart into one JSON dictionary. Scalar values are
 * written only when set, and enum values go through their Serialize extension. The border, item,
 * labels, margin, padding and title objects each produce their own output through ToJson, which is
 * nested under its key only when it holds entries. The labels and title objects repeat this for
 * their own nested parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyLegendSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyLegendSettings : JsonObject
    {
        public SankeyLegendSettings()
        {
            // Serialize calls ToJson on all six nested objects without a null check, so each is
            // created here and callers only change their properties.
            Border = new SankeyLegendBorderSettings();
            Item = new SankeyLegendItemSettings();
            Labels = new SankeyLegendLabelsSettings();
            Margin = new SankeyLegendMarginSettings();
            Padding = new SankeyLegendPaddingSettings();
            Title = new SankeyLegendTitleSettings();
        }

        public string Background { get; set; }

        public SankeyLegendBorderSettings Border { get; set; }

        public double? Height { get; set; }

        public SankeyLegendItemSettings Item { get; set; }

        public SankeyLegendLabelsSettings Labels { get; set; }

        public SankeyLegendMarginSettings Margin { get; set; }

        public double? OffsetX { get; set; }

        public double? OffsetY { get; set; }

        public SankeyLegendPaddingSettings Padding { get; set; }

        public bool? Reverse { get; set; }

        public double? Spacing { get; set; }

        public SankeyLegendTitleSettings Title { get; set; }

        public bool? Visible { get; set; }

        public double? Width { get; set; }

        public LabelAlign? Align { get; set; }

        public Orientation? Orientation { get; set; }

        public LegendPosition? Position { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Background.HasValue())
            {
                json["background"] = Background;
            }
            var borderJson = Border.ToJson();
            if (borderJson.Any())
            {
                json["border"] = borderJson;
            }
            if (Height.HasValue)
            {
                json["height"] = Height;
            }
            var itemJson = Item.ToJson();
            if (itemJson.Any())
            {
                json["item"] = itemJson;
            }
            // Labels carries its own margin and padding, so its output can be nested two levels
            // deep, for example labels, then margin, then left.
            var labelsJson = Labels.ToJson();
            if (labelsJson.Any())
            {
                json["labels"] = labelsJson;
            }
            var marginJson = Margin.ToJson();
            if (marginJson.Any())
            {
                json["margin"] = marginJson;
            }
            // OffsetX and OffsetY are checked separately, so setting only one leaves the other key
            // absent.
            if (OffsetX.HasValue)
            {
                json["offsetX"] = OffsetX;
            }
            if (OffsetY.HasValue)
            {
                json["offsetY"] = OffsetY;
            }
            var paddingJson = Padding.ToJson();
            if (paddingJson.Any())
            {
                json["padding"] = paddingJson;
            }
            if (Reverse.HasValue)
            {
                json["reverse"] = Reverse;
            }
            if (Spacing.HasValue)
            {
                json["spacing"] = Spacing;
            }
            // For example, with only Title.Text = "Flows" set, titleJson holds one entry and
            // "title" is added. Nested objects whose output is empty add no key.
            var titleJson = Title.ToJson();
            if (titleJson.Any())
            {
                json["title"] = titleJson;
            }
            if (Visible.HasValue)
            {
                json["visible"] = Visible;
            }
            if (Width.HasValue)
            {
                json["width"] = Width;
            }
            // Align, Orientation and Position are enums written in the form their Serialize
            // extension returns, not as the raw values.
            if (Align.HasValue)
            {
                json["align"] = Align.Value.Serialize();
            }
            if (Orientation.HasValue)
            {
                json["orientation"] = Orientation.Value.Serialize();
            }
            if (Position.HasValue)
            {
                json["position"] = Position.Value.Serialize();
            }
        }
    }
}
