namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageStatusDeliveredSettingsIconSettings.
    /// </summary>
    public class ChatMessageStatusDeliveredSettingsIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds a reference to the Delivered status icon settings, so changes made here show up in
        /// the parent status settings.
        /// </summary>
        private readonly ChatMessageStatusDeliveredSettingsIconSettings container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageStatusDeliveredSettingsIconSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageStatusDeliveredSettingsIconSettingsBuilder(ChatMessageStatusDeliveredSettingsIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Overwrites any earlier name; the last call wins, and the builder is returned for
        /// chaining.
        /// </summary>
        public ChatMessageStatusDeliveredSettingsIconSettingsBuilder Name(string value) {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Replaces any variant set earlier on this icon settings object.
        /// </summary>
        public ChatMessageStatusDeliveredSettingsIconSettingsBuilder Variant(IconVariant value) {
            container.Variant = value;
            return this;
        }
    }
}
