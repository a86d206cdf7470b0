namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageStatusSentSettingsIconSettings.
    /// </summary>
    public class ChatMessageStatusSentSettingsIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds a reference to the Sent status icon settings, so setters change the parent
        /// configuration directly.
        /// </summary>
        private readonly ChatMessageStatusSentSettingsIconSettings container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageStatusSentSettingsIconSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageStatusSentSettingsIconSettingsBuilder(ChatMessageStatusSentSettingsIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Overwrites any earlier name; the last call wins, and the builder is returned for
        /// chaining.
        /// </summary>
        public ChatMessageStatusSentSettingsIconSettingsBuilder Name(string value) {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Replaces any variant set earlier on this icon settings object.
        /// </summary>
        public ChatMessageStatusSentSettingsIconSettingsBuilder Variant(IconVariant value) {
            container.Variant = value;
            return this;
        }
    }
}
