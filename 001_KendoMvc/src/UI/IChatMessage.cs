using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the properties for a chat message.
    /// </summary>
    public interface IChatMessage
    {
        /// <summary>
        /// Gets or sets the unique identifier for the chat message. (Required)
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// Gets or sets the text content of the chat message. (Optional)
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Gets or sets the unique identifier of the message author. (Optional)
        /// </summary>
        string AuthorId { get; set; }

        /// <summary>
        /// Gets or sets the unique identifier of the chat message with wchich this message is correlated. (Optional)
        /// </summary>
        [Obsolete("RepliedToId is obsolete. Please use ReplyToId instead.")]
        string RepliedToId { get; set; }

        /// <summary>
        /// Gets or sets the unique identifier of the chat message wchich this message is correlated. (Optional)
        /// </summary>
        string ReplyToId { get; set; }

        /// <summary>
        /// Gets or sets the name of the message author. (Optional)
        /// </summary>
        string AuthorName { get; set; }

        /// <summary>
        /// Gets or sets the URL of the message author avatar image. (Optional)
        /// </summary>
        string AuthorImageUrl { get; set; }

        /// <summary>
        /// Gets or sets the alternative text of the message author avatar image. (Optional)
        /// </summary>
        string AuthorImageAltText { get; set; }

        /// <summary>
        /// Gets or sets the timestamp that identifies when this message was sent. (Optional)
        /// </summary>
        DateTime? TimeStamp { get; set; }

        /// <summary>
        /// Gets or sets whether the message is pinned (Optional)
        /// </summary>
        bool? IsPinned { get; set; }

        /// <summary>
        /// Gets or sets whether the message is a typing indicator. (Optional)
        /// </summary>
        bool? IsTyping { get; set; }

        /// <summary>
        /// Gets or sets whether the message is deleted. (Optional)
        /// </summary>
        bool? IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the files attached to the chat message. (Optional)
        /// </summary>
        IEnumerable<ChatFile> Files { get; set; }
    }
}
