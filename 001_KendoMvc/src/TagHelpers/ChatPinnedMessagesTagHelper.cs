namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Represents the &lt;kendo-chat&gt; "pinned-messages" Tag Helper.
    /// Target element is HTML &lt;pinned-messages&gt;.
    /// </summary>
    /// <example>
    /// <code name="Pinned-Messages.cshtml" lang="CSHTML">
    /// &lt;kendo-chat name="chat"&gt;
    ///   &lt;pinned-messages&gt;
    ///     &lt;pinned-message text="Pinned message 2, please check"
    ///                 is-pinned="true"
    ///                 author-image-url='@Url.Content("~/content/web/chat/2.png");' &gt;
    ///       &lt;files&gt;
    ///         &lt;file name="some_image.png"
    ///               image-width="400"
    ///               image-height="400"
    ///               min-image-height="20"
    ///               max-image-height="200"
    ///               min-image-width="20"
    ///               max-image-width="200"
    ///               size="800"
    ///               extension="jpg"
    ///               content-type="image/jpeg"
    ///               url='@Url.Content("~/content/web/chat_attachments/1.png");' /&gt;
    ///       &lt;/files&gt;
    ///     &lt;/pinned-message&gt;
    ///   &lt;/pinned-messages&gt;
    /// &lt;/kendo-chat&gt;
    /// </code>
    /// </example>
    [HtmlTargetElement("pinned-messages", ParentTag = "kendo-chat")]
    [RestrictChildren("pinned-message")]
    [SuppressTagRendering]
    public class ChatPinnedMessagesTagHelper : TagHelperCollectionBase<ChatPinnedMessageTagHelper>
    {
        /// <summary>
        /// Create a new instance of <see cref="ChatPinnedMessagesTagHelper"/>
        /// </summary>
        public ChatPinnedMessagesTagHelper()
            : base(new List<ChatPinnedMessageTagHelper>())
        {
        }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Registers this collection in the context before the children run, because each
            // pinned-message element adds itself to it by looking up this type.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The base collection processing renders the children, so the pinned messages are
            // already gathered when this instance is attached to the chat.
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Keyed by the chat tag helper type, which is where the chat element placed itself in
            // the context items.
            var parentType = typeof(ChatTagHelper);

            // If this element is not inside a kendo-chat, the gathered messages are dropped.
            if (context.Items.ContainsKey(parentType))
            {
                //downstream variable
                ((ChatTagHelper)context.Items[parentType]).PinnedMessages = this;
            }
        }

        /// <summary>
        /// The collection of ChatPinnedMessageTagHelper.
        /// </summary>
        /// <example>
        /// <code name="Pinned-Messages.cshtml" lang="CSHTML">
        /// &lt;kendo-chat name="chat"&gt;
        ///   &lt;pinned-messages&gt;
        ///     &lt;pinned-message text="Pinned message 2, please check"
        ///                 is-pinned="true"
        ///                 author-image-url='@Url.Content("~/content/web/chat/2.png");' &gt;
        ///       &lt;files&gt;
        ///         &lt;file name="some_image.png"
        ///               image-width="400"
        ///               image-height="400"
        ///               min-image-height="20"
        ///               max-image-height="200"
        ///               min-image-width="20"
        ///               max-image-width="200"
        ///               size="800"
        ///               extension="jpg"
        ///               content-type="image/jpeg"
        ///               url='@Url.Content("~/content/web/chat_attachments/1.png");' /&gt;
        ///       &lt;/files&gt;
        ///     &lt;/pinned-message&gt;
        ///   &lt;/pinned-messages&gt;
        /// &lt;/kendo-chat&gt;
        /// </code>
        /// </example>
        public IList<ChatPinnedMessageTagHelper> PinnedMessages => InternalRef;
    }
}
