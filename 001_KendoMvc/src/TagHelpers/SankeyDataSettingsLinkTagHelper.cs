/*
 * Describes one sankey link. Each links tag adds itself to the Links list of the enclosing data
 * tag, whose Serialize turns every link into a dictionary in tag order. Only attributes that were
 * set appear, plus a highlight object when the highlight child yields settings.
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
    /// One link of the sankey's data: each &lt;links&gt; tag in &lt;data&gt; adds a link from the
    /// source node to the target node.
    /// </summary>
    [HtmlTargetElement("links", ParentTag = "data", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("highlight")]
    [SuppressTagRendering]
    public class SankeyDataSettingsLinkTagHelper : TagHelperCollectionItemBase
    {
        [HtmlAttributeNotBound]
        public SankeyDataLinkHighlightSettingsTagHelper Highlight { get; set; }

        public string SourceId { get; set; }

        public string TargetId { get; set; }

        public double? Value { get; set; }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public LinkColorType? ColorType { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The link is appended rather than assigned, so two links tags give two list entries;
            // outside a data tag the link is not recorded.
            Type key = typeof(SankeyDataSettingsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as SankeyDataSettingsTagHelper).Links.Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // SourceId and TargetId name the link's end nodes and are written only when set.
            if (SourceId.HasValue())
            {
                settings["sourceId"] = SourceId;
            }
            if (TargetId.HasValue())
            {
                settings["targetId"] = TargetId;
            }
            if (Value.HasValue)
            {
                settings["value"] = Value;
            }
            if (Color.HasValue())
            {
                settings["color"] = Color;
            }
            // Opacity is written as given when it is set, with no range applied here.
            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }
            if (ColorType.HasValue)
            {
                settings["colorType"] = ColorType.Value.Serialize();
            }
            // An empty highlight, such as a highlight tag with no settings, leaves the highlight
            // key out.
            if (Highlight != null)
            {
                var highlight = Highlight.Serialize();
                if (highlight.Any())
                {
                    settings["highlight"] = highlight;
                }
            }
            return settings;
        }
    }
}
