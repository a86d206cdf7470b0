namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents the fluent API for configuring the events of the Reasoning.
    /// </summary>
    public class ReasoningEventBuilder : EventBuilder
    {
        /// <summary>
        /// Creates new instance of the <see cref="ReasoningEventBuilder"/> class.
        /// </summary>
        /// <param name="events">The events.</param>
        public ReasoningEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        /// <summary>
        /// Sets the name of a JavaScript function, or a function to be executed when the user expands or collapses the item.
        /// </summary>
        public ReasoningEventBuilder ExpandedChange(string handler)
        {
            // The key "expandedChange" is the client-side event name. Changing it would stop the
            // handler from being attached to that event.
            Handler("expandedChange", handler);
            return this;
        }
    }
}
