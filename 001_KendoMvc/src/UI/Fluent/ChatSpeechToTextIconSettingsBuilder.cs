namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring the ChatSpeechToTextIconSettings.
    /// </summary>
    public class ChatSpeechToTextIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds a reference to the speech-to-text icon settings, so setters change that object in
        /// place.
        /// </summary>
        private readonly ChatSpeechToTextIconSettings container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatSpeechToTextIconSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatSpeechToTextIconSettingsBuilder(ChatSpeechToTextIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Overwrites any earlier name; the last call wins, and the builder is returned for
        /// chaining.
        /// </summary>
        public ChatSpeechToTextIconSettingsBuilder Name(string value) {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Replaces any variant set earlier on this icon settings object.
        /// </summary>
        public ChatSpeechToTextIconSettingsBuilder Variant(IconVariant value) {
            container.Variant = value;
            return this;
        }
    }
}
