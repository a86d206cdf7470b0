/*
 * Gathers the point tags of one connection into a list and attaches that list as Points of the
 * enclosing connection tag. Serialize turns it into one dictionary per point, in document order.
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
    /// The intermediate points of a connection (&lt;points&gt; in &lt;connection&gt;).
    /// </summary>
    [HtmlTargetElement("points", ParentTag = "connection")]
    [RestrictChildren("point")]
    [SuppressTagRendering]
    public class DiagramConnectionPointsTagHelper : TagHelperCollectionBase<DiagramConnectionPointTagHelper>
    {
        public DiagramConnectionPointsTagHelper() : base(new List<DiagramConnectionPointTagHelper>())
        {
        }

        /// <summary>
        /// Exposes the base class's list directly, so points added by the child tags show up here.
        /// </summary>
        public IList<DiagramConnectionPointTagHelper> Items => InternalRef;

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(DiagramConnectionTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as DiagramConnectionTagHelper).Points = this;
            }
        }

        public List<Dictionary<string, object>> Serialize()
        {
            return Items.Select(item => item.Serialize()).ToList();
        }
    }
}
