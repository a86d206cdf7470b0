namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageToolbarAction.
    /// </summary>
    public class ChatMessageToolbarActionBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds a reference to a toolbar action that is already in its list, so changes made here
        /// show up in that list.
        /// </summary>
        private readonly ChatMessageToolbarAction container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageToolbarActionBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageToolbarActionBuilder(ChatMessageToolbarAction settings)
        {
            container = settings;
        }

        /// <summary>
        /// Stores the icon as a plain string; the overload below edits the separate IconSettings
        /// object, so both can end up set.
        /// </summary>
        public ChatMessageToolbarActionBuilder Icon(string icon) {
            container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Passes the existing IconSettings into the callback, so that object must not be null at
        /// this point.
        /// </summary>
        public ChatMessageToolbarActionBuilder Icon(Action<ChatMessageToolbarActionIconSettingsBuilder> configurator)
        {
            configurator(new ChatMessageToolbarActionIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public ChatMessageToolbarActionBuilder Text(string value) {
            container.Text = value;
            return this;
        }

        public ChatMessageToolbarActionBuilder Name(string value) {
            container.Name = value;
            return this;
        }

    }
}
