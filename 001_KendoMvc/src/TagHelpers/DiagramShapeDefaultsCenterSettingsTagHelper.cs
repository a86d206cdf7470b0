using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the configuration options for center of the default settings of the Shape.
    /// </summary>
    [HtmlTargetElement("center", ParentTag = "shape-defaults", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramShapeDefaultsCenterSettingsTagHelper : TagHelperChildBase
    {       
        /// <summary>
        /// Creates a new instance of DiagramShapeDefaultsCenterSettingsTagHelper
        /// </summary>
        public DiagramShapeDefaultsCenterSettingsTagHelper()
        {
        }

        /// <summary>
        /// Executes the Kendo.Mvc.TagHelpers.DiagramShapeDefaultsCenterSettingsTagHelper.
        /// Asynchronously executes the Kendo.Mvc.TagHelpers.DiagramShapeDefaultsCenterSettingsTagHelper with the given context and output.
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
        /// Adds the instance of the Kendo.Mvc.TagHelpers.DiagramShapeDefaultsCenterSettingsTagHelper to the internal list of children.
        /// Overrides: Kendo.Mvc.TagHelpers.TagHelperChildBase.AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext)
        /// </summary>
        /// <param name="context">
        /// Contains information associated with the current Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.
        /// </param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // A center element only attaches under shape defaults and is assigned, so a repeated
            // center element replaces the earlier one. Without that parent in context, the values
            // are never serialized.
            var parentType = typeof(DiagramShapeDefaultsSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DiagramShapeDefaultsSettingsTagHelper).Center = this;
            }
        }

        /// <summary>
        /// Serializes the configuration of the tag helper.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <example>
        /// X configures the x-center of the shape.
        /// </example>
        /// <example>
        /// X(1)
        /// </example>
        /// <example>
        /// x="1"
        /// </example>
        public double? X { get; set; }

        /// <example>
        /// Y configures the y-center of the shape.
        /// </example>
        /// <example>
        /// Y(1)
        /// </example>
        /// <example>
        /// y="1"
        /// </example>
        public double? Y { get; set; }

        /// <summary>
        /// X and y are independent, and zero counts as set. For example, x="0" alone yields { x: 0
        /// } with no y key.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings() {
            Dictionary<string, object> result = new Dictionary<string, object>();
            
            if (X.HasValue)
            {
                result["x"] = X;
            }
            if (Y.HasValue)
            {
                result["y"] = Y;
            }
                 
            // This is empty when neither coordinate is set.
            return result;
        }
    }
}
