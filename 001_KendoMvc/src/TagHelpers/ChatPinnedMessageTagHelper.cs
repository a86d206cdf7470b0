namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;


    /// <summary>
    /// Represents the &lt;kendo-chat&gt; "pinned-messages" "pinned-message" Tag Helper.
    /// Target element is HTML &lt;pinned-message&gt;.
    /// </summary>
    [HtmlTargetElement("pinned-message", ParentTag = "pinned-messages", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChatPinnedMessageTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Create a new instance of <see cref="ChatPinnedMessageTagHelper"/>
        /// </summary>
        public ChatPinnedMessageTagHelper()
        {
            // Files starts as an empty list so that Serialize can call Any without a null check.
            // Assigning null to Files would make Serialize throw.
            Files = new List<ChatFile>();
        }

        /// <summary>
        /// The full collection of files within the pinned message.
        /// </summary>
        public IEnumerable<ChatFile> Files { get; set; }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Registers in the context so that the nested files element can find this message by
            // type.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Children are processed first so that any nested files are attached before the base
            // class adds this item to the collection.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The owner is the pinned-messages collection, and this item is appended to it in
            // document order.
            var parentType = typeof(ChatPinnedMessagesTagHelper);

            // Outside a pinned-messages parent the message is not added anywhere.
            if (context.Items.ContainsKey(parentType))
            {
                //downstream variable
                ((ChatPinnedMessagesTagHelper)context.Items[parentType]).Add(this);
            }
        }

        /// <summary>
        /// Serializes the settings into a dictionary which can be written as a JSON object.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            // The scalar properties are serialized first, and the files are added on top of them.
            Dictionary<string, object> settings = SerializeSettings();

            // An empty file list is left out instead of being written as an empty array.
            if (Files.Any())
            {
                // The file projection is held unevaluated and runs when the dictionary is
                // enumerated during JSON writing.
                settings["files"] = Files.Select(file => file.Serialize());
            }

            return settings;
        }

        /// <summary>
        /// Sets the id of the pinned message.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Sets the text content of the pinned message.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Sets the author ID of the pinned message.
        /// </summary>
        public string AuthorId { get; set; }

        /// <summary>
        /// Sets the author name of the pinned message.
        /// </summary>
        public string AuthorName { get; set; }

        /// <summary>
        /// Sets the author image URL of the pinned message.
        /// </summary>
        public string AuthorImageUrl { get; set; }

        /// <summary>
        /// Sets the alt text for the author image of the pinned message.
        /// </summary>
        public string AuthorImageAltText { get; set; }

        /// <summary>
        /// If true, the message is pinned.
        /// </summary>
        public bool? IsPinned { get; set; }

        /// <summary>
        /// If true, the message is deleted.
        /// </summary>
        public bool? IsDeleted { get; set; }

        /// <summary>
        /// If true, the user is the author of the message.
        /// </summary>
        public bool? IsOwnMessage { get; set; }

        /// <summary>
        /// Strings are included only when they are non-empty, and flags only when they were
        /// explicitly set, so "false" is written but an unset flag is not.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (Id.HasValue())
            {
                settings["id"] = Id;
            }
            if (Text.HasValue())
            {
                settings["text"] = Text;
            }
            if (AuthorId.HasValue())
            {
                settings["authorId"] = AuthorId;
            }
            if (AuthorName.HasValue())
            {
                settings["authorName"] = AuthorName;
            }
            if (AuthorImageUrl.HasValue())
            {
                settings["authorImageUrl"] = AuthorImageUrl;
            }
            if (AuthorImageAltText.HasValue())
            {
                settings["authorImageAltText"] = AuthorImageAltText;
            }
            // The nullable value is stored as the boxed bool, not a converted string.
            if (IsPinned.HasValue)
            {
                settings["isPinned"] = IsPinned;
            }
            if (IsDeleted.HasValue)
            {
                settings["isDeleted"] = IsDeleted;
            }
            if (IsOwnMessage.HasValue)
            {
                settings["isOwnMessage"] = IsOwnMessage;
            }

            return settings;
        }
    }
}
