namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageSettingsMessageAction.
    /// </summary>
    public class ChatMessageSettingsMessageActionBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds a reference to one action that its factory has already added to the list, so edits
        /// made here show in that list.
        /// </summary>
        private readonly ChatMessageSettingsMessageAction container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageSettingsMessageActionBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageSettingsMessageActionBuilder(ChatMessageSettingsMessageAction settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets a plain icon string; the overload below edits the separate IconSettings object, so
        /// both can end up set.
        /// </summary>
        public ChatMessageSettingsMessageActionBuilder Icon(string icon) {
            container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Passes the existing IconSettings into the callback, so that object must not be null at
        /// this point.
        /// </summary>
        public ChatMessageSettingsMessageActionBuilder Icon(Action<ChatMessageMessageActionIconSettingsBuilder> configurator)
        {
            configurator(new ChatMessageMessageActionIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public ChatMessageSettingsMessageActionBuilder Name(string value) {
            container.Name = value;
            return this;
        }

        public ChatMessageSettingsMessageActionBuilder Text(string value) {
            container.Text = value;
            return this;
        }

    }
}
