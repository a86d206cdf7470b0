namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageStatusSeenSettingsIconSettings.
    /// </summary>
    public class ChatMessageStatusSeenSettingsIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds a reference to the Seen status icon settings, so setters change the parent
        /// configuration directly.
        /// </summary>
        private readonly ChatMessageStatusSeenSettingsIconSettings container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageStatusSeenSettingsIconSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageStatusSeenSettingsIconSettingsBuilder(ChatMessageStatusSeenSettingsIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Overwrites any earlier name; the last call wins, and the builder is returned for
        /// chaining.
        /// </summary>
        public ChatMessageStatusSeenSettingsIconSettingsBuilder Name(string value) {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Replaces any variant set earlier on this icon settings object.
        /// </summary>
        public ChatMessageStatusSeenSettingsIconSettingsBuilder Variant(IconVariant value) {
            container.Variant = value;
            return this;
        }
    }
}
