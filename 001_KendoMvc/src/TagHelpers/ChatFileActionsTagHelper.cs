namespace Kendo.Mvc.TagHelpers
{
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using System;
    using System.Collections.Generic;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Threading.Tasks;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    /// <summary>
    /// The TagHelper for configuring the file actions of the Chat.
    /// </summary>
    [RestrictChildren("file-action")]
    [HtmlTargetElement("file-actions", ParentTag = "kendo-chat")]
    [SuppressTagRendering]
    public class ChatFileActionsTagHelper : TagHelperCollectionBase<ChatFileActionTagHelper>
    {
        /// <summary>
        /// Each instance starts with its own empty list, so actions from one chat never leak into
        /// another.
        /// </summary>
        public ChatFileActionsTagHelper(): base(new List<ChatFileActionTagHelper>())
        {
        }

        /// <summary>
        /// Asynchronously executes the tag helper with the given context and output.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        /// <returns>A System.Threading.Tasks.Task that on completion updates the output which will be rendered in the View.</returns>
        /// <seealso cref="Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.ProcessAsync"/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds the component to its desired position in the widget tag helper.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The collection attaches only when a chat tag helper is registered in the context
            // items. Assigning FileActions replaces any earlier collection, so for repeated
            // file-actions tags the last processed wins.
            var parentTagHelperType = typeof(ChatTagHelper);
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as ChatTagHelper).FileActions = this;
            }
        }

        /// <summary>
        /// Gets the <see cref="IList{ChatFileActionTagHelper}"/> which contains the tag helper for the items of the collection.
        /// </summary>
        public IList<ChatFileActionTagHelper> FileActions
        {
            get
            {
                return InternalRef;
            }
        }
    }
}
