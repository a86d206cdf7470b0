namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageMessageToolbarActionIconSettings.
    /// </summary>
    public class ChatMessageMessageToolbarActionIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds a reference to the passed settings object, so changes made here show up in the
        /// toolbar action that owns it.
        /// </summary>
        private readonly ChatMessageMessageToolbarActionIconSettings container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageMessageToolbarActionIconSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageMessageToolbarActionIconSettingsBuilder(ChatMessageMessageToolbarActionIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Overwrites any earlier name; the last call wins, and the builder is returned for
        /// chaining.
        /// </summary>
        public ChatMessageMessageToolbarActionIconSettingsBuilder Name(string value) {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Replaces any variant set earlier on this icon settings object.
        /// </summary>
        public ChatMessageMessageToolbarActionIconSettingsBuilder Variant(IconVariant value) {
            container.Variant = value;
            return this;
        }
    }
}
