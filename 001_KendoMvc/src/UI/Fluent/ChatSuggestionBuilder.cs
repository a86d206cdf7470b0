namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring the ChatSuggestion.
    /// </summary>
    public class ChatSuggestionBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds a reference to a suggestion that is already in its list; Text is the only field
        /// this builder sets.
        /// </summary>
        private readonly ChatSuggestion container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatSuggestionBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatSuggestionBuilder(ChatSuggestion settings)
        {
            container = settings;
        }

        public ChatSuggestionBuilder Text(string value) {
            container.Text = value;
            return this;
        }
    }
}
