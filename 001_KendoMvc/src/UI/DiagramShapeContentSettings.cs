/*
 * Collects the text, alignment, color and font options of a shape's label plus two nested
 * paddings, and Serialize turns the set ones into a dictionary. DiagramShape calls Serialize first
 * and may then overwrite the text key with its own ContentText, so Text here is written only when
 * ContentText is not set. The padding objects are read-only and are filled in place.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The content (label) of a shape: text, alignment, font and its padding; only what is set is written.
    /// </summary>
    public class DiagramShapeContentSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        public string Text { get; set; }

        public string Align { get; set; }

        public string Color { get; set; }

        public string FontFamily { get; set; }

        public string FontStyle { get; set; }

        public string FontWeight { get; set; }


        public double? FontSize { get; set; }

        public DiagramShapeContentPaddingSettings<TShapeModel, TConnectionModel> Padding { get; } = new DiagramShapeContentPaddingSettings<TShapeModel, TConnectionModel>();

        public DiagramShapeContentRelativePaddingSettings<TShapeModel, TConnectionModel> RelativePadding { get; } = new DiagramShapeContentRelativePaddingSettings<TShapeModel, TConnectionModel>();

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();
            // String options are written only when HasValue() accepts them, and FontSize is
            // written for any non-null value, including 0.
            if (Text.HasValue())
            {
                settings["text"] = Text;
            }
            if (Align.HasValue())
            {
                settings["align"] = Align;
            }
            if (Color.HasValue())
            {
                settings["color"] = Color;
            }
            if (FontFamily.HasValue())
            {
                settings["fontFamily"] = FontFamily;
            }
            if (FontStyle.HasValue())
            {
                settings["fontStyle"] = FontStyle;
            }
            if (FontWeight.HasValue())
            {
                settings["fontWeight"] = FontWeight;
            }

            if (FontSize.HasValue)
            {
                settings["fontSize"] = FontSize;
            }
            // Both paddings are added only when they hold at least one side, so an unset padding
            // leaves no empty object behind.
            var padding = Padding.Serialize();
            if (padding.Any())
            {
                settings["padding"] = padding;
            }
            var relativePadding = RelativePadding.Serialize();
            if (relativePadding.Any())
            {
                settings["relativePadding"] = relativePadding;
            }

            return settings;
        }
    }
}
