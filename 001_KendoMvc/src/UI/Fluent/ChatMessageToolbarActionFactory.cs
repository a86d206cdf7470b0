namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Kendo.Mvc.UI;
    
    /// <summary>
    /// Represents the fluent API for creating collection of ChatMessageToolbarAction.
    /// </summary>
    public class ChatMessageToolbarActionFactory : IHideObjectMembers
    {
        /// <summary>
        /// Shares the caller's list; each Add adds a new entry at the end, and duplicates are
        /// allowed.
        /// </summary>
        private readonly List<ChatMessageToolbarAction> container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageToolbarActionFactory" /> class.
        /// </summary>
        /// <param name="container">The configuration container settings.</param>
        public ChatMessageToolbarActionFactory(List<ChatMessageToolbarAction> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Creates and adds <see cref="ChatMessageToolbarAction" />.
        /// </summary>
        /// <returns>The settings builder.</returns>
        public virtual ChatMessageToolbarActionBuilder Add() {
            // The new action is added to the list before it is configured, so an action left
            // unconfigured still appears with default values.
            var item = new ChatMessageToolbarAction();

            container.Add(item);

            return new ChatMessageToolbarActionBuilder(item);
        }
    }
}
