namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Kendo.Mvc.UI;
    
    /// <summary>
    /// Represents the fluent API for creating collection of ChatMessageSettingsMessageAction.
    /// </summary>
    public class ChatMessageSettingsMessageActionFactory : IHideObjectMembers
    {
        /// <summary>
        /// The list is shared with the owning settings, so anything added through this factory
        /// lands directly in that configuration.
        /// </summary>
        private readonly List<ChatMessageSettingsMessageAction> container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageSettingsMessageActionFactory" /> class.
        /// </summary>
        /// <param name="container">The configuration container settings.</param>
        public ChatMessageSettingsMessageActionFactory(List<ChatMessageSettingsMessageAction> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Creates and adds <see cref="ChatMessageSettingsMessageAction" />.
        /// </summary>
        /// <returns>The settings builder.</returns>
        public virtual ChatMessageSettingsMessageActionBuilder Add() {
            // The new action is added to the list before it is configured; it stays in the list
            // even if it is never configured.
            var item = new ChatMessageSettingsMessageAction();

            container.Add(item);

            // The builder edits the same instance that is already in the list, so later calls
            // still take effect.
            return new ChatMessageSettingsMessageActionBuilder(item);
        }
    }
}
