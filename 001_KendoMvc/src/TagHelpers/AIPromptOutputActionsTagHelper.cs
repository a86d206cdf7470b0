using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor;
using Microsoft.AspNetCore.Razor.Runtime;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The TagHelper for the Output Actions of the Kendo UI AIPrompt.
    /// </summary>
    [HtmlTargetElement("output-actions", ParentTag = "kendo-aiprompt")]
    [HtmlTargetElement("output-actions", ParentTag = "ai-assistant")]
    [RestrictChildren("aiprompt-output-action")]
    [SuppressTagRendering]
    public class AIPromptOutputActionsTagHelper : TagHelperCollectionBase<AIPromptOutputActionTagHelper>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="AIPromptOutputActionsTagHelper"/> class.
        /// </summary>
        public AIPromptOutputActionsTagHelper()
            : base(new List<AIPromptOutputActionTagHelper>())
        {
        }

        /// <summary>
        /// Render the TagHelper's output to the context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="output">The output.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Replaces the parent's OutputActions. With two output-actions tags, only the last one's
        /// actions survive.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(AIPromptTagHelper);

            // Without a registered AIPromptTagHelper under this type, the collection is never
            // attached and its actions are dropped.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as AIPromptTagHelper).OutputActions = this;
            }
        }
    }
}
