using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the content relative padding options.
    /// </summary>
    [HtmlTargetElement("relative-padding", ParentTag = "content", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramShapeContentRelativePaddingSettingsTagHelper : TagHelperChildBase
    {       
        /// <summary>
        /// Creates a new instance of DiagramShapeContentRelativePaddingSettingsTagHelper
        /// </summary>
        public DiagramShapeContentRelativePaddingSettingsTagHelper()
        {
        }

        /// <summary>
        /// Executes the Kendo.Mvc.TagHelpers.DiagramShapeContentRelativePaddingSettingsTagHelper.
        /// Asynchronously executes the Kendo.Mvc.TagHelpers.DiagramShapeContentRelativePaddingSettingsTagHelper with the given context and output.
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
        /// Adds the instance of the Kendo.Mvc.TagHelpers.DiagramShapeContentRelativePaddingSettingsTagHelper to the internal list of children.
        /// Overrides: Kendo.Mvc.TagHelpers.TagHelperChildBase.AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext)
        /// </summary>
        /// <param name="context">
        /// Contains information associated with the current Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.
        /// </param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // This shares the content parents with plain padding but sets RelativePadding instead.
            // The shape content wins when present, and the return stops the defaults content from
            // being set as well.
            var parentType = typeof(DiagramShapeContentSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DiagramShapeContentSettingsTagHelper).RelativePadding = this;
                return;
            }

            // This is only tried when no shape content helper is in context. With neither parent
            // present, the values are never serialized.
            parentType = typeof(DiagramShapeDefaultsContentSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DiagramShapeDefaultsContentSettingsTagHelper).RelativePadding = this;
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
        /// Each side is written only when set, so relative-padding top="10" alone yields { top: 10
        /// }. A value of 0 is kept, because only null is skipped.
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
                 
            // When no side is set this is empty, and the content helper then omits
            // relativePadding.
            return result;
        }
    }
}
