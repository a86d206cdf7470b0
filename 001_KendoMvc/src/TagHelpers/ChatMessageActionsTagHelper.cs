/*
 * Gathers the message-action items of a chat and hands the collection to the enclosing kendo-chat
 * tag. Init places the collection in the context so each child item can find it by this type and
 * append itself. AddSelfToParent then assigns the collection to ChatTagHelper.MessageActions,
 * where SerializeSettings reads it.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Represents the &lt;message-actions&gt; tag of the &lt;kendo-chat&gt; tag helper: the chat's message-action items.
    /// </summary>
    [HtmlTargetElement("message-actions", ParentTag = "kendo-chat")]
    [RestrictChildren("message-action")]
    [SuppressTagRendering]
    public class ChatMessageActionsTagHelper : TagHelperCollectionBase<ChatMessageActionTagHelper>
    {
        public ChatMessageActionsTagHelper() : base(new List<ChatMessageActionTagHelper>())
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
            // This assigns rather than appends, so with two message-actions tags under one chat,
            // the one that assigns last is kept.
            var parentType = typeof(ChatTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChatTagHelper).MessageActions = this;
            }
        }

        public IList<ChatMessageActionTagHelper> MessageActions
        {
            get { return InternalRef; }
        }
    }
}
