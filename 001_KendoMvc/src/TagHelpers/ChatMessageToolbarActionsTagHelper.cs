/*
 * Gathers the message-toolbar-action items of a chat and hands the collection to the enclosing
 * kendo-chat tag. Init places the collection in the context so each child item can find it by this
 * type and append itself. AddSelfToParent then assigns the collection to
 * ChatTagHelper.MessageToolbarActions, where SerializeSettings reads it.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Represents the &lt;message-toolbar-actions&gt; tag of the &lt;kendo-chat&gt; tag helper: the chat's message-toolbar-action items.
    /// </summary>
    [HtmlTargetElement("message-toolbar-actions", ParentTag = "kendo-chat")]
    [RestrictChildren("message-toolbar-action")]
    [SuppressTagRendering]
    public class ChatMessageToolbarActionsTagHelper : TagHelperCollectionBase<ChatMessageToolbarActionTagHelper>
    {
        public ChatMessageToolbarActionsTagHelper() : base(new List<ChatMessageToolbarActionTagHelper>())
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // This assigns rather than appends, so with two message-toolbar-actions tags under one
            // chat, the one that assigns last is kept.
            var parentType = typeof(ChatTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChatTagHelper).MessageToolbarActions = this;
            }
        }

        public IList<ChatMessageToolbarActionTagHelper> MessageToolbarActions
        {
            get { return InternalRef; }
        }
    }
}
