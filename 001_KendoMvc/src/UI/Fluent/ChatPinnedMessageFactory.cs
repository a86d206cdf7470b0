namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Kendo.Mvc.UI;
    
    /// <summary>
    /// Represents the fluent API for creating collection of ChatPinnedMessage.
    /// </summary>
    public class ChatPinnedMessageFactory : IHideObjectMembers
    {
        /// <summary>
        /// Shares the caller's list; messages keep the order in which Add is called.
        /// </summary>
        private readonly List<ChatPinnedMessage> container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatPinnedMessageFactory" /> class.
        /// </summary>
        /// <param name="container">The configuration container settings.</param>
        public ChatPinnedMessageFactory(List<ChatPinnedMessage> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Creates and adds <see cref="ChatPinnedMessage" />.
        /// </summary>
        /// <returns>The settings builder.</returns>
        public virtual ChatPinnedMessageBuilder Add() {
            // The message is added to the list before it is configured, so a message that is never
            // configured still appears with default values.
            var item = new ChatPinnedMessage();

            container.Add(item);

            return new ChatPinnedMessageBuilder(item);
        }
    }
}
