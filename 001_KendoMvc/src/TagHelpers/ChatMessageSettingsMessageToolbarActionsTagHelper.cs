using System.Collections.Generic;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Chat settings message toolbar actions.
    /// Represents the <message-toolbar-actions> TagHelper for Razor-based applications.
    /// </summary>
    [HtmlTargetElement("message-toolbar-actions", ParentTag = "author-message-settings")]
    [HtmlTargetElement("message-toolbar-actions", ParentTag = "receiver-message-settings")]
    [RestrictChildren("message-toolbar-action")]
    [SuppressTagRendering]
    public class ChatMessageSettingsMessageToolbarActionsTagHelper : TagHelperCollectionBase<ChatMessageSettingsMessageToolbarActionTagHelper>
    {
        /// <summary>
        /// Initializes a new instance of <see cref="ChatMessageSettingsMessageToolbarActionsTagHelper"/>.
        /// </summary>
        public ChatMessageSettingsMessageToolbarActionsTagHelper() : base(new List<ChatMessageSettingsMessageToolbarActionTagHelper>())
        {
        }

        /// <summary>
        /// Initializes the Tag Helper with specific <see cref="TagHelperContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext"/> which should be used to initialize the element.</param>
        public override void Init(TagHelperContext context)
        {
            // Registering in the context before base.Init lets each message-toolbar-action child
            // find this collection and add itself.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <summary>
        /// Processes asynchronously elements decorated with the <see cref="ChatMessageSettingsMessageToolbarActionsTagHelper"/>.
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
            // The collection is usable under author or receiver message settings. It attaches to
            // whichever ChatMessageSettingsTagHelper is registered in context.Items.
            var parentType = typeof(ChatMessageSettingsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChatMessageSettingsTagHelper).MessageToolbarActions = this;
            }
        }

        /// <summary>
        /// Gets the list of message toolbar actions.
        /// </summary>
        public IList<ChatMessageSettingsMessageToolbarActionTagHelper> MessageToolbarActions
        {
            get
            {
                // This exposes the list filled by the children. With no children it stays empty.
                return InternalRef;
            }
        }
    }
}
