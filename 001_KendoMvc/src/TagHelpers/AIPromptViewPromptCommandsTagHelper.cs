/*
 * Gathers the prompt-command tags of one aiprompt-view into a list and hands itself to that view
 * as PromptCommands. It is put in the context before base initialization so the commands can find
 * it. Child content is awaited so that every command has added itself before base processing.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Represents the &lt;prompt-commands&gt; child tag of an AIPrompt view.
    /// </summary>
    [HtmlTargetElement("prompt-commands", ParentTag = "aiprompt-view")]
    [RestrictChildren("prompt-command")]
    [SuppressTagRendering]
    public class AIPromptViewPromptCommandsTagHelper : TagHelperCollectionBase<AIPromptViewPromptCommandTagHelper>
    {
        /// <summary>
        /// Begins empty; each nested prompt-command appends itself through Add.
        /// </summary>
        public AIPromptViewPromptCommandsTagHelper() : base(new List<AIPromptViewPromptCommandTagHelper>())
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(AIPromptViewTagHelper);

            // Assigns the whole collection, so a second prompt-commands tag in the same view
            // replaces the first. Outside a view, the collection is not attached at all.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as AIPromptViewTagHelper).PromptCommands = this;
            }
        }
    }
}
