/*
 * Builds the title options of a Sankey chart from plain values and three nested groups. Border,
 * margin and padding are separate objects created in the constructor. Serialize calls ToJson on
 * each and nests the result only when it has entries. Strings are written only when HasValue()
 * accepts them, and nullable values only when they are non-null; align and position go through
 * their Serialize extensions. Anything left unset produces no key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyTitleSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyTitleSettings : JsonObject
    {
        public SankeyTitleSettings()
        {
            // Created here so the nested groups are non-null from construction on when Serialize
            // calls ToJson on them.
            Border = new SankeyTitleBorderSettings();
            Margin = new SankeyTitleMarginSettings();
            Padding = new SankeyTitlePaddingSettings();
        }

        public string Background { get; set; }

        public SankeyTitleBorderSettings Border { get; set; }

        public string Color { get; set; }

        public string Description { get; set; }

        public string Font { get; set; }

        public SankeyTitleMarginSettings Margin { get; set; }

        public SankeyTitlePaddingSettings Padding { get; set; }

        public string Text { get; set; }

        public bool? Visible { get; set; }

        public LabelAlign? Align { get; set; }

        public TitlePosition? Position { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Background.HasValue())
            {
                json["background"] = Background;
            }
            // A border left untouched yields an empty result and is skipped, so "border" appears
            // only when at least one border value was set.
            var borderJson = Border.ToJson();
            if (borderJson.Any())
            {
                json["border"] = borderJson;
            }
            if (Color.HasValue())
            {
                json["color"] = Color;
            }
            if (Description.HasValue())
            {
                json["description"] = Description;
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
            var paddingJson = Padding.ToJson();
            if (paddingJson.Any())
            {
                json["padding"] = paddingJson;
            }
            if (Text.HasValue())
            {
                json["text"] = Text;
            }
            // Visible is a nullable bool, so an explicit false is written; only null leaves the
            // key out.
            if (Visible.HasValue)
            {
                json["visible"] = Visible;
            }
            if (Align.HasValue)
            {
                json["align"] = Align.Value.Serialize();
            }
            if (Position.HasValue)
            {
                json["position"] = Position.Value.Serialize();
            }
        }
    }
}
