namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageToolbarActionIconSettings.
    /// </summary>
    public class ChatMessageToolbarActionIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds a reference to the toolbar action's icon settings, so setters change that object
        /// in place.
        /// </summary>
        private readonly ChatMessageToolbarActionIconSettings container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageToolbarActionIconSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageToolbarActionIconSettingsBuilder(ChatMessageToolbarActionIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Overwrites any earlier name; the last call wins, and the builder is returned for
        /// chaining.
        /// </summary>
        public ChatMessageToolbarActionIconSettingsBuilder Name(string value) {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Replaces any variant set earlier on this icon settings object.
        /// </summary>
        public ChatMessageToolbarActionIconSettingsBuilder Variant(IconVariant value) {
            container.Variant = value;
            return this;
        }
    }
}
