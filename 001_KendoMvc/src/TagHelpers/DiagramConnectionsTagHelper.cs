/*
 * Gathers the connection tags written inline in a diagram and attaches the collection as
 * Connections of the enclosing diagram tag. Serialize returns one dictionary per connection in the
 * order they were added, and an empty list when there are none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The connections given inline to the diagram (&lt;connections&gt; in &lt;kendo-diagram&gt;).
    /// </summary>
    [HtmlTargetElement("connections", ParentTag = "kendo-diagram")]
    [RestrictChildren("connection")]
    [SuppressTagRendering]
    public class DiagramConnectionsTagHelper : TagHelperCollectionBase<DiagramConnectionTagHelper>
    {
        public DiagramConnectionsTagHelper() : base(new List<DiagramConnectionTagHelper>())
        {
        }

        public IList<DiagramConnectionTagHelper> Items => InternalRef;

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(DiagramTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as DiagramTagHelper).Connections = this;
            }
        }

        /// <summary>
        /// Each connection serializes itself, so a connection with nothing set still appears as an
        /// empty dictionary.
        /// </summary>
        public List<Dictionary<string, object>> Serialize()
        {
            return Items.Select(item => item.Serialize()).ToList();
        }
    }
}
