namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the Citation messages.
    /// </summary>
    public class CitationMessagesSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Message texts are kept on the shared settings object. Any message that is never set
        /// keeps whatever default that object already holds.
        /// </summary>
        private readonly CitationMessagesSettings container;

        /// <summary>
        /// Creates a new instance of type <see cref="CitationMessagesSettingsBuilder"/>.
        /// </summary>
        /// <param name="settings">The messages settings instance that should be configured.</param>
        public CitationMessagesSettingsBuilder(CitationMessagesSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the text of the previous source action.
        /// </summary>
        /// <param name="value">The previous source action value to set.</param>
        /// <returns>The object itself.</returns>
        public CitationMessagesSettingsBuilder PreviousSourceAction(string value)
        {
            // An empty or null text is stored without checks.
            container.PreviousSourceAction = value;
            return this;
        }

        /// <summary>
        /// Sets the text of the next source action.
        /// </summary>
        /// <param name="value">The next source action value to set.</param>
        /// <returns>The object itself.</returns>
        public CitationMessagesSettingsBuilder NextSourceAction(string value)
        {
            container.NextSourceAction = value;
            return this;
        }
    }
}
