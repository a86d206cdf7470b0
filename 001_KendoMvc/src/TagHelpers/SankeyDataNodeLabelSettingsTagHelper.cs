/*
 * Collects the label settings of one sankey node and attaches itself to the enclosing node tag,
 * whose Serialize calls this Serialize. Plain attributes become entries when they are set. The
 * border, margin and offset child tags are nested as sub-dictionaries only when they yield
 * something.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The label of a sankey node (&lt;label&gt; in &lt;nodes&gt;), with its border, margin and offset children.
    /// </summary>
    [HtmlTargetElement("label", ParentTag = "nodes", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("border", "margin", "offset")]
    [SuppressTagRendering]
    public class SankeyDataNodeLabelSettingsTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public SankeyDataNodeLabelBorderSettingsTagHelper Border { get; set; }

        [HtmlAttributeNotBound]
        public SankeyDataNodeLabelMarginSettingsTagHelper Margin { get; set; }

        [HtmlAttributeNotBound]
        public SankeyDataNodeLabelOffsetSettingsTagHelper Offset { get; set; }

        public string Text { get; set; }

        public string Color { get; set; }

        public string Font { get; set; }

        public bool? Visible { get; set; }

        public LabelAlign? Align { get; set; }

        public LabelPosition? Position { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is found by its type key in context.Items; with no node tag above, the
            // label is attached nowhere and its settings are dropped.
            Type key = typeof(SankeyDataSettingsNodeTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as SankeyDataSettingsNodeTagHelper).Label = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }
            if (Color.HasValue())
            {
                settings["color"] = Color;
            }
            if (Font.HasValue())
            {
                settings["font"] = Font;
            }
            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }
            // Align and Position are written through the enums' Serialize extension, each only
            // when it is set.
            if (Align.HasValue)
            {
                settings["align"] = Align.Value.Serialize();
            }
            if (Position.HasValue)
            {
                settings["position"] = Position.Value.Serialize();
            }
            // Each child is written only when present and non-empty, so a border tag whose
            // Serialize returns an empty dictionary adds no border key.
            AddChild(settings, "border", Border?.Serialize());
            AddChild(settings, "margin", Margin?.Serialize());
            AddChild(settings, "offset", Offset?.Serialize());
            return settings;
        }

        private static void AddChild(Dictionary<string, object> settings, string key, Dictionary<string, object> child)
        {
            // Null and empty children are skipped alike, so the key is either absent or holds at
            // least one setting.
            if (child != null && child.Any())
            {
                settings[key] = child;
            }
        }
    }
}
