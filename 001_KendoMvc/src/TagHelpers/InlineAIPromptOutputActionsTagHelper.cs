/*
 * Collects output-action child tags into a list and hands the collection to the enclosing inline
 * AI prompt as its OutputActions.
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
    /// Represents the &lt;output-actions&gt; child tag of the &lt;kendo-inlineaiprompt&gt; tag helper.
    /// </summary>
    [HtmlTargetElement("output-actions", ParentTag = "kendo-inlineaiprompt")]
    [RestrictChildren("output-action")]
    [SuppressTagRendering]
    public class InlineAIPromptOutputActionsTagHelper : TagHelperCollectionBase<OutputActionTagHelper>
    {
        public InlineAIPromptOutputActionsTagHelper() : base(new List<OutputActionTagHelper>())
        {
        }

        public override void Init(TagHelperContext context)
        {
            // Registering in the context during Init, before the base Init, makes this collection
            // available to the output-action children, which run after the parent's Init.
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the children fills the list before the base processing runs.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(InlineAIPromptTagHelper);

            // With no inline AI prompt in the context, the actions are dropped without error.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as InlineAIPromptTagHelper).OutputActions = this;
            }
        }
    }
}
