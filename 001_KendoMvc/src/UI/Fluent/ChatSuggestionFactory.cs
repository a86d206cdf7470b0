namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Kendo.Mvc.UI;
    
    /// <summary>
    /// Represents the fluent API for creating collection of ChatSuggestion.
    /// </summary>
    public class ChatSuggestionFactory : IHideObjectMembers
    {
        /// <summary>
        /// Shares the caller's list; suggestions keep the order in which Add is called, and
        /// duplicate texts are allowed.
        /// </summary>
        private readonly List<ChatSuggestion> container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatSuggestionFactory" /> class.
        /// </summary>
        /// <param name="container">The configuration container settings.</param>
        public ChatSuggestionFactory(List<ChatSuggestion> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Creates and adds <see cref="ChatSuggestion" />.
        /// </summary>
        /// <returns>The settings builder.</returns>
        public virtual ChatSuggestionBuilder Add() {
            // The suggestion is added before its text is set, so one left unconfigured stays in
            // the list with its default text.
            var item = new ChatSuggestion();

            container.Add(item);

            return new ChatSuggestionBuilder(item);
        }
    }
}
