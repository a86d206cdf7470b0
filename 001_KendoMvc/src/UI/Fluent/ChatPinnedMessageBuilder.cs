/*
 * Fills in one pinned message entry created by the pinned message factory. The identifier, text,
 * author details and three flags are assigned to that entry as given, and each method returns this
 * builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring the ChatPinnedMessage.
    /// </summary>
    public class ChatPinnedMessageBuilder : IHideObjectMembers
    {
        private readonly ChatPinnedMessage container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatPinnedMessageBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatPinnedMessageBuilder(ChatPinnedMessage settings)
        {
            container = settings;
        }

        /// <summary>
        /// Id is stored as a string with no uniqueness check here, so two entries added through the
        /// factory may share one.
        /// </summary>
        public ChatPinnedMessageBuilder Id(string value) {
            container.Id = value;
            return this;
        }

        public ChatPinnedMessageBuilder Text(string value) {
            container.Text = value;
            return this;
        }

        public ChatPinnedMessageBuilder AuthorId(string value) {
            container.AuthorId = value;
            return this;
        }

        public ChatPinnedMessageBuilder AuthorName(string value) {
            container.AuthorName = value;
            return this;
        }

        /// <summary>
        /// The URL and the alt text are set separately, and setting one does not fill in the other.
        /// </summary>
        public ChatPinnedMessageBuilder AuthorImageUrl(string value) {
            container.AuthorImageUrl = value;
            return this;
        }

        public ChatPinnedMessageBuilder AuthorImageAltText(string value) {
            container.AuthorImageAltText = value;
            return this;
        }

        /// <summary>
        /// The three flags are independent. Nothing here stops an entry from being both pinned and
        /// deleted, or keeps the flags consistent.
        /// </summary>
        public ChatPinnedMessageBuilder IsPinned(bool value) {
            container.IsPinned = value;
            return this;
        }

        public ChatPinnedMessageBuilder IsDeleted(bool value) {
            container.IsDeleted = value;
            return this;
        }

        public ChatPinnedMessageBuilder IsOwnMessage(bool value) {
            container.IsOwnMessage = value;
            return this;
        }
    }
}
