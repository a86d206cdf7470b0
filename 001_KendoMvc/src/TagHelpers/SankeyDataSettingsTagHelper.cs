/*
 * Gathers a sankey's nodes and links: the child tags append themselves to the two lists, and
 * Serialize turns them into lists of dictionaries for the sankey tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The sankey's data (&lt;data&gt; in &lt;kendo-sankey&gt;): its &lt;nodes&gt; and &lt;links&gt; items.
    /// </summary>
    [HtmlTargetElement("data", ParentTag = "kendo-sankey", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("nodes", "links")]
    [SuppressTagRendering]
    public class SankeyDataSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Both lists start empty and the child tags append to them, so their order follows the
        /// markup.
        /// </summary>
        [HtmlAttributeNotBound]
        public IList<SankeyDataSettingsNodeTagHelper> Nodes { get; } = new List<SankeyDataSettingsNodeTagHelper>();

        [HtmlAttributeNotBound]
        public IList<SankeyDataSettingsLinkTagHelper> Links { get; } = new List<SankeyDataSettingsLinkTagHelper>();

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(SankeyTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as SankeyTagHelper).Data = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // Each list is materialized with ToList and left out when empty, so data with only
            // nodes serializes as just a nodes key.
            if (Links.Any())
            {
                settings["links"] = Links.Select(link => link.Serialize()).ToList();
            }
            if (Nodes.Any())
            {
                settings["nodes"] = Nodes.Select(node => node.Serialize()).ToList();
            }
            return settings;
        }
    }
}
