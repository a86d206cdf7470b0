/*
 * Configures one message toolbar action that a factory has already added to its list, writing
 * icon, text and name straight onto that action and returning the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageSettingsMessageToolbarAction.
    /// </summary>
    public class ChatMessageSettingsMessageToolbarActionBuilder : IHideObjectMembers
    {
        private readonly ChatMessageSettingsMessageToolbarAction container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageSettingsMessageToolbarActionBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageSettingsMessageToolbarActionBuilder(ChatMessageSettingsMessageToolbarAction settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the plain icon name. The configurator overload below writes to the separate
        /// IconSettings object, so both can end up set.
        /// </summary>
        public ChatMessageSettingsMessageToolbarActionBuilder Icon(string icon) {
            container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Runs the configurator immediately on the action's existing IconSettings object, editing
        /// it in place rather than assigning a new one.
        /// </summary>
        public ChatMessageSettingsMessageToolbarActionBuilder Icon(Action<ChatMessageMessageToolbarActionIconSettingsBuilder> configurator)
        {
            configurator(new ChatMessageMessageToolbarActionIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public ChatMessageSettingsMessageToolbarActionBuilder Text(string value) {
            container.Text = value;
            return this;
        }

        public ChatMessageSettingsMessageToolbarActionBuilder Name(string value) {
            container.Name = value;
            return this;
        }

    }
}
