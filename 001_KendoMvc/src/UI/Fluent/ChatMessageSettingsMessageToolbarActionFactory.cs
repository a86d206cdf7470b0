namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Kendo.Mvc.UI;
    
    /// <summary>
    /// Represents the fluent API for creating collection of ChatMessageSettingsMessageToolbarAction.
    /// </summary>
    public class ChatMessageSettingsMessageToolbarActionFactory : IHideObjectMembers
    {
        /// <summary>
        /// Shares the list with ChatMessageSettings.MessageToolbarActions, so adding here changes
        /// that configuration directly.
        /// </summary>
        private readonly List<ChatMessageSettingsMessageToolbarAction> container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageSettingsMessageToolbarActionFactory" /> class.
        /// </summary>
        /// <param name="container">The configuration container settings.</param>
        public ChatMessageSettingsMessageToolbarActionFactory(List<ChatMessageSettingsMessageToolbarAction> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Creates and adds <see cref="ChatMessageSettingsMessageToolbarAction" />.
        /// </summary>
        /// <returns>The settings builder.</returns>
        public virtual ChatMessageSettingsMessageToolbarActionBuilder Add() {
            // Each call adds one more entry to the list; duplicate names are not checked, and
            // order follows the order of the calls.
            var item = new ChatMessageSettingsMessageToolbarAction();

            container.Add(item);

            // The returned builder wraps the instance that was just added, so configuring it after
            // this point still changes the list.
            return new ChatMessageSettingsMessageToolbarActionBuilder(item);
        }
    }
}
