using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the content padding options.
    /// </summary>
    [HtmlTargetElement("padding", ParentTag = "content", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramShapeContentPaddingSettingsTagHelper : TagHelperChildBase
    {       
        /// <summary>
        /// Creates a new instance of DiagramShapeContentPaddingSettingsTagHelper
        /// </summary>
        public DiagramShapeContentPaddingSettingsTagHelper()
        {
        }

        /// <summary>
        /// Executes the Kendo.Mvc.TagHelpers.DiagramShapeContentPaddingSettingsTagHelper.
        /// Asynchronously executes the Kendo.Mvc.TagHelpers.DiagramShapeContentPaddingSettingsTagHelper with the given context and output.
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
        /// Adds the instance of the Kendo.Mvc.TagHelpers.DiagramShapeContentPaddingSettingsTagHelper to the internal list of children.
        /// Overrides: Kendo.Mvc.TagHelpers.TagHelperChildBase.AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext)
        /// </summary>
        /// <param name="context">
        /// Contains information associated with the current Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.
        /// </param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The same padding tag serves both a shape's content and the defaults content. The
            // shape content is tried first, and the return keeps the defaults from also receiving
            // it. If neither parent is in context, the element is ignored.
            var parentType = typeof(DiagramShapeContentSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DiagramShapeContentSettingsTagHelper).Padding = this;
                return;
            }

            // This is reached only when no shape content helper is registered in context.Items.
            parentType = typeof(DiagramShapeDefaultsContentSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DiagramShapeDefaultsContentSettingsTagHelper).Padding = this;
                return;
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
        /// Top defines the top padding value.
        /// </example>
        /// <example>
        /// Top(1)
        /// </example>
        /// <example>
        /// top="1"
        /// </example>
        public double? Top { get; set; }

        /// <example>
        /// Right defines the right padding value.
        /// </example>
        /// <example>
        /// Right(1)
        /// </example>
        /// <example>
        /// right="1"
        /// </example>
        public double? Right { get; set; }

        /// <example>
        /// Bottom defines the bottom padding value.
        /// </example>
        /// <example>
        /// Bottom(1)
        /// </example>
        /// <example>
        /// bottom="1"
        /// </example>
        public double? Bottom { get; set; }

        /// <example>
        /// Left defines the left padding value.
        /// </example>
        /// <example>
        /// Left(1)
        /// </example>
        /// <example>
        /// left="1"
        /// </example>
        public double? Left { get; set; }

        /// <summary>
        /// Writes absolute padding, one key per side that was set. For example, top="5" left="5"
        /// yields { top: 5, left: 5 } with no right or bottom key. A side set to 0 is still
        /// written.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings() {
            Dictionary<string, object> result = new Dictionary<string, object>();
            
            if (Top.HasValue)
            {
                result["top"] = Top;
            }
            if (Right.HasValue)
            {
                result["right"] = Right;
            }
            if (Bottom.HasValue)
            {
                result["bottom"] = Bottom;
            }
            if (Left.HasValue)
            {
                result["left"] = Left;
            }
                 
            // An empty result makes the content helper drop its padding key.
            return result;
        }
    }
}
