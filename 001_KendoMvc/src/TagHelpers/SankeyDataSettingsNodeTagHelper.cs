/*
 * Describes one sankey node. Each nodes tag appends itself to the Nodes list of the enclosing data
 * tag. Its Serialize returns the attributes that were set plus the label child's settings, and the
 * data tag gathers these into its nodes list.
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
    /// One node of the sankey's data: each &lt;nodes&gt; tag in &lt;data&gt; adds a node.
    /// </summary>
    [HtmlTargetElement("nodes", ParentTag = "data", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("label")]
    [SuppressTagRendering]
    public class SankeyDataSettingsNodeTagHelper : TagHelperCollectionItemBase
    {
        [HtmlAttributeNotBound]
        public SankeyDataNodeLabelSettingsTagHelper Label { get; set; }

        public string Id { get; set; }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public double? Padding { get; set; }

        public double? Width { get; set; }

        public NodesAlign? Align { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is found by its type key; with no data tag above, the node is not added.
            Type key = typeof(SankeyDataSettingsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as SankeyDataSettingsTagHelper).Nodes.Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // Id is the value that links refer to through sourceId and targetId.
            if (Id.HasValue())
            {
                settings["id"] = Id;
            }
            if (Color.HasValue())
            {
                settings["color"] = Color;
            }
            // Opacity, Padding and Width are written as given, each only when it is set.
            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }
            if (Padding.HasValue)
            {
                settings["padding"] = Padding;
            }
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            if (Align.HasValue)
            {
                settings["align"] = Align.Value.Serialize();
            }
            // The label is nested only when its Serialize yields at least one entry, so a bare
            // label tag adds nothing.
            if (Label != null)
            {
                var label = Label.Serialize();
                if (label.Any())
                {
                    settings["label"] = label;
                }
            }
            return settings;
        }
    }
}
