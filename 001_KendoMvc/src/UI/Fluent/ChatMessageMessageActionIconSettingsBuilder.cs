namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageMessageActionIconSettings.
    /// </summary>
    public class ChatMessageMessageActionIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds a reference to the settings object, not a copy, so every setter below writes
        /// straight into the widget configuration that was passed in.
        /// </summary>
        private readonly ChatMessageMessageActionIconSettings container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageMessageActionIconSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageMessageActionIconSettingsBuilder(ChatMessageMessageActionIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Each setter overwrites the previous value, so the last call wins, and returns this so
        /// calls can be chained.
        /// </summary>
        public ChatMessageMessageActionIconSettingsBuilder Name(string value) {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// The chosen variant replaces any earlier one on the same settings object.
        /// </summary>
        public ChatMessageMessageActionIconSettingsBuilder Variant(IconVariant value) {
            container.Variant = value;
            return this;
        }
    }
}
