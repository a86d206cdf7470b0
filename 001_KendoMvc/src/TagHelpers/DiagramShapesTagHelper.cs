/*
 * Gathers the shape children of a diagram's shapes element into a list and serializes them in list
 * order. The instance attaches itself as Shapes on the diagram helper, which checks Items for
 * emptiness before calling Serialize.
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
    /// The shapes given inline to the diagram (&lt;shapes&gt; in &lt;kendo-diagram&gt;).
    /// </summary>
    [HtmlTargetElement("shapes", ParentTag = "kendo-diagram")]
    [RestrictChildren("shape")]
    [SuppressTagRendering]
    public class DiagramShapesTagHelper : TagHelperCollectionBase<DiagramShapeTagHelper>
    {
        public DiagramShapesTagHelper() : base(new List<DiagramShapeTagHelper>())
        {
        }

        public IList<DiagramShapeTagHelper> Items => InternalRef;

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(DiagramTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as DiagramTagHelper).Shapes = this;
            }
        }

        public List<Dictionary<string, object>> Serialize()
        {
            // Every item is kept, even one that serializes to an empty dictionary, so the list
            // length equals the number of shapes.
            return Items.Select(item => item.Serialize()).ToList();
        }
    }
}
