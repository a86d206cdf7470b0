/*
 * Describes a pinned chat message and writes its options for the client. Text, author and flag
 * properties are each emitted only when set. The attached files are added as a serialized sequence
 * only when there is at least one.
 */
namespace Kendo.Mvc.UI
{
    using Extensions;
    using System.Collections.Generic;
    using System.Linq;

    public class ChatPinnedMessage : JsonObject
    {
        public ChatPinnedMessage()
        {
            // Files starts as an empty list so that Serialize can call Any without a null check;
            // assigning null to Files would make that call throw.
            this.Files = new List<ChatFile>();
        }

        public string Id { get; set; }

        public string Text { get; set; }

        public string AuthorId { get; set; }

        public string AuthorName { get; set; }

        public string AuthorImageUrl { get; set; }

        public string AuthorImageAltText { get; set; }

        public bool? IsPinned { get; set; }

        public bool? IsDeleted { get; set; }

        public bool? IsOwnMessage { get; set; }

        public IEnumerable<ChatFile> Files { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (this.Id.HasValue())
            {
                json["id"] = this.Id;
            }

            if (this.Text.HasValue())
            {
                json["text"] = this.Text;
            }

            if (this.AuthorId.HasValue())
            {
                json["authorId"] = this.AuthorId;
            }

            if (this.AuthorName.HasValue())
            {
                json["authorName"] = this.AuthorName;
            }

            if (this.AuthorImageUrl.HasValue())
            {
                json["authorImageUrl"] = this.AuthorImageUrl;
            }

            if (this.AuthorImageAltText.HasValue())
            {
                json["authorImageAltText"] = this.AuthorImageAltText;
            }

            if (this.IsPinned.HasValue)
            {
                json["isPinned"] = this.IsPinned;
            }

            if (this.IsDeleted.HasValue)
            {
                json["isDeleted"] = this.IsDeleted;
            }

            if (this.IsOwnMessage.HasValue)
            {
                json["isOwnMessage"] = this.IsOwnMessage;
            }

            // An empty Files sequence adds no "files" key.
            if (this.Files.Any())
            {
                // Select is lazy, so each file's Serialize runs only when the resulting sequence
                // is enumerated, not at this point.
                json["files"] = this.Files.Select(file => file.Serialize());
            }
        }
    }
}
