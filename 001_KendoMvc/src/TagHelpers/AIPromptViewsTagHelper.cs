/*
 * Collects the aiprompt-view tags of a kendo-aiprompt into a list and sets itself as that prompt's
 * Views. It registers in the context before base initialization so each view can find it. It
 * awaits child content so that all views have added themselves before base processing.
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
    /// Represents the &lt;views&gt; child tag of the &lt;kendo-aiprompt&gt; tag helper.
    /// </summary>
    [HtmlTargetElement("views", ParentTag = "kendo-aiprompt")]
    [RestrictChildren("aiprompt-view")]
    [SuppressTagRendering]
    public class AIPromptViewsTagHelper : TagHelperCollectionBase<AIPromptViewTagHelper>
    {
        /// <summary>
        /// Starts empty; views are appended as each nested aiprompt-view adds itself.
        /// </summary>
        public AIPromptViewsTagHelper() : base(new List<AIPromptViewTagHelper>())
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
            var parentType = typeof(AIPromptTagHelper);

            // Assignment, not addition: another views tag in the same prompt replaces this one.
            // Outside a prompt, the collection is not attached.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as AIPromptTagHelper).Views = this;
            }
        }
    }
}
