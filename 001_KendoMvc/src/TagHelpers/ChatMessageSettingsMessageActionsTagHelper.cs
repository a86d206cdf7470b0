using System.Collections.Generic;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Chat settings message actions.
    /// Represents the <message-actions> TagHelper for Razor-based applications.
    /// </summary>
    [HtmlTargetElement("message-actions", ParentTag = "author-message-settings")]
    [HtmlTargetElement("message-actions", ParentTag = "receiver-message-settings")]
    [RestrictChildren("message-action")]
    [SuppressTagRendering]
    public class ChatMessageSettingsMessageActionsTagHelper : TagHelperCollectionBase<ChatMessageSettingsMessageActionTagHelper>
    {
        /// <summary>
        /// Initializes a new instance of <see cref="ChatMessageSettingsMessageActionsTagHelper"/>.
        /// </summary>
        public ChatMessageSettingsMessageActionsTagHelper() : base(new List<ChatMessageSettingsMessageActionTagHelper>())
        {
        }

        /// <summary>
        /// Initializes the Tag Helper with specific <see cref="TagHelperContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext"/> which should be used to initialize the element.</param>
        public override void Init(TagHelperContext context)
        {
            // Registering in the context before base.Init lets each message-action child find this
            // collection and add itself.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <summary>
        /// Processes asynchronously elements decorated with the <see cref="ChatMessageSettingsMessageActionsTagHelper"/>.
        /// </summary>
        /// <param name="context">The TagHelper context.</param>
        /// <param name="output">The TagHelper output.</param>
        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// An inner abstract method used to add self to the parent Tag Helper.
        /// </summary>
        /// <param name="context">The TagHelperContext.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The same collection type attaches under either author or receiver settings.
            // Whichever settings helper is registered in context.Items receives it.
            var parentType = typeof(ChatMessageSettingsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChatMessageSettingsTagHelper).MessageActions = this;
            }
        }

        /// <summary>
        /// Gets the list of message actions.
        /// </summary>
        public IList<ChatMessageSettingsMessageActionTagHelper> MessageActions
        {
            get
            {
                // This returns the list that the children fill through Add. An element with no
                // children yields an empty list, not null.
                return InternalRef;
            }
        }
    }
}
