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
    /// The TagHelper for the Prompt Outputs of the Kendo UI AIPrompt.
    /// </summary>
    [HtmlTargetElement("prompt-outputs", ParentTag = "kendo-aiprompt")]
    [HtmlTargetElement("prompt-outputs", ParentTag = "ai-assistant")]
    [RestrictChildren("prompt-output")]
    [SuppressTagRendering]
    public class AIPromptPromptOutputsTagHelper : TagHelperCollectionBase<AIPromptPromptOutputTagHelper>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="AIPromptPromptOutputsTagHelper"/> class.
        /// </summary>
        public AIPromptPromptOutputsTagHelper()
            : base(new List<AIPromptPromptOutputTagHelper>())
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
        /// Replaces the parent's PromptOutputs. With two prompt-outputs tags, only the last one's
        /// entries survive.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(AIPromptTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as AIPromptTagHelper).PromptOutputs = this;
            }
        }

        /// <summary>
        /// Returns InternalRef directly: the prompt-output children registered through Add, in
        /// markup order.
        /// </summary>
        public IList<AIPromptPromptOutputTagHelper> PromptOutputs
        {
            get
            {
                return InternalRef;
            }
        }
    }
}
