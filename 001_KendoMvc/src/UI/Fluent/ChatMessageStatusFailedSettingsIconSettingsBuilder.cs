namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageStatusFailedSettingsIconSettings.
    /// </summary>
    public class ChatMessageStatusFailedSettingsIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds a reference to the Failed status icon settings; every setter changes that shared
        /// object in place.
        /// </summary>
        private readonly ChatMessageStatusFailedSettingsIconSettings container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageStatusFailedSettingsIconSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageStatusFailedSettingsIconSettingsBuilder(ChatMessageStatusFailedSettingsIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Overwrites any earlier name; the last call wins, and the builder is returned for
        /// chaining.
        /// </summary>
        public ChatMessageStatusFailedSettingsIconSettingsBuilder Name(string value) {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Replaces any variant set earlier on this icon settings object.
        /// </summary>
        public ChatMessageStatusFailedSettingsIconSettingsBuilder Variant(IconVariant value) {
            container.Variant = value;
            return this;
        }
    }
}
