using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using System;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the configuration options for the connector of the shape.
    /// </summary>
    [RestrictChildren("connector")]
    [HtmlTargetElement("connectors", ParentTag = "shape")]
    [SuppressTagRendering]
    public class DiagramShapeConnectorsTagHelper : TagHelperCollectionBase<DiagramShapeConnectorTagHelper>
    {
        /// <summary>
        /// Creates a new instance of DiagramShapeConnectorsTagHelper
        /// </summary>
        public DiagramShapeConnectorsTagHelper() : base(new List<DiagramShapeConnectorTagHelper>())
        {
        }
        /// <summary>
        /// Executes the Kendo.Mvc.TagHelpers.DiagramShapeConnectorsTagHelper.
        /// Asynchronously executes the Kendo.Mvc.TagHelpers.DiagramShapeConnectorsTagHelper with the given context and output.
        /// Overrides: Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput)
        /// </summary>
        /// <param name="context">
        /// Contains information associated with the current Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.
        /// </param>
        /// <param name="output">
        /// A stateful Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput that is used to generate an HTML element.
        /// </param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output) {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds the instance of the Kendo.Mvc.TagHelpers.DiagramShapeConnectorsTagHelper to the internal list of children.
        /// Overrides: Kendo.Mvc.TagHelpers.TagHelperChildBase.AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext)
        /// </summary>
        /// <param name="context">
        /// Contains information associated with the current Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.
        /// </param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The helper assigns itself to the shape's Connectors. A second connectors block under
            // the same shape therefore replaces the first instead of adding to it.
            var parentType = typeof(DiagramShapeTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DiagramShapeTagHelper).Connectors = this;
            }
        }

        /// <summary>
        /// This is the read side of the list that each DiagramShapeConnectorTagHelper fills through
        /// Add. It returns InternalRef rather than building a new list.
        /// </summary>
        public IList<DiagramShapeConnectorTagHelper> Connectors { 
            get
            {
                return InternalRef;
            }
        }
    }
}
