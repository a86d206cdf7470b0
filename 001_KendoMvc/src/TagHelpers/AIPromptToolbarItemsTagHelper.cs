/*
 * Collects the toolbar-item tags inside toolbar-items of kendo-aiprompt into the list held by the
 * base collection, and publishes itself as the ToolbarItems of the enclosing AIPromptTagHelper. It
 * registers in the context before base initialization so that each toolbar-item can find it and
 * call Add.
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
    /// Represents the &lt;toolbar-items&gt; child tag of the &lt;kendo-aiprompt&gt; tag helper.
    /// </summary>
    [HtmlTargetElement("toolbar-items", ParentTag = "kendo-aiprompt")]
    [RestrictChildren("toolbar-item")]
    [SuppressTagRendering]
    public class AIPromptToolbarItemsTagHelper : TagHelperCollectionBase<AIPromptToolbarItemTagHelper>
    {
        /// <summary>
        /// Starts with an empty list; entries arrive as each nested toolbar-item adds itself.
        /// </summary>
        public AIPromptToolbarItemsTagHelper() : base(new List<AIPromptToolbarItemTagHelper>())
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting child content first means every toolbar-item tag has added itself before
            // base processing.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(AIPromptTagHelper);

            // Assigns rather than adds, so a second toolbar-items tag in the same prompt replaces
            // the first.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as AIPromptTagHelper).ToolbarItems = this;
            }
        }
    }
}
