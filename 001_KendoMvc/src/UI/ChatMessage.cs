/*
 * Holds one chat message for Newtonsoft.Json, using camel-case field names. Every property marked
 * with JsonProperty is left out while it is null, so only the fields that were set are written.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// A Chat message the Chat can be bound to; it is written with the field names the client reads by default.
    /// </summary>
    public class ChatMessage : IChatMessage
    {
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("text", NullValueHandling = NullValueHandling.Ignore)]
        public string Text { get; set; }

        [JsonProperty("authorId", NullValueHandling = NullValueHandling.Ignore)]
        public string AuthorId { get; set; }

        /// <summary>
        /// Reads and writes ReplyToId, so both names share one value. JsonIgnore keeps this name
        /// out of the JSON, so the value is written once, under replyToId.
        /// </summary>
        [Obsolete("RepliedToId is obsolete. Please use ReplyToId instead.")]
        [JsonIgnore]
        public string RepliedToId
        {
            get { return ReplyToId; }
            set { ReplyToId = value; }
        }

        [JsonProperty("replyToId", NullValueHandling = NullValueHandling.Ignore)]
        public string ReplyToId { get; set; }

        [JsonProperty("authorName", NullValueHandling = NullValueHandling.Ignore)]
        public string AuthorName { get; set; }

        [JsonProperty("authorImageUrl", NullValueHandling = NullValueHandling.Ignore)]
        public string AuthorImageUrl { get; set; }

        [JsonProperty("authorImageAltText", NullValueHandling = NullValueHandling.Ignore)]
        public string AuthorImageAltText { get; set; }

        /// <summary>
        /// Nullable, so an unset time is omitted instead of being written as DateTime's default
        /// value.
        /// </summary>
        [JsonProperty("timestamp", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? TimeStamp { get; set; }

        /// <summary>
        /// IsPinned, IsTyping and IsDeleted are nullable, so a flag left unset is omitted while an
        /// explicit false is still written.
        /// </summary>
        [JsonProperty("isPinned", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsPinned { get; set; }

        [JsonProperty("isTyping", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsTyping { get; set; }

        [JsonProperty("isDeleted", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsDeleted { get; set; }

        /// <summary>
        /// A null collection is omitted, but an empty one is still written, as an empty array.
        /// </summary>
        [JsonProperty("files", NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<ChatFile> Files { get; set; }
    }
}
