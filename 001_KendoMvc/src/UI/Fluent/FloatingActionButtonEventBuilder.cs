namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    /// <summary>
    /// Represents the fluent API for configuring <see cref="FloatingActionButton"/> events.
    /// </summary>
    public class FloatingActionButtonEventBuilder : EventBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FloatingActionButtonEventBuilder"/> class.
        /// </summary>
        /// <param name="events">The events to which new event handlers will be added.</param>
        public FloatingActionButtonEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        /// <summary>
        /// Sets the handler for the "Click" event.
        /// </summary>
        /// <param name="handler">The event handler.</param>
        public FloatingActionButtonEventBuilder Click(string handler)
        {
            // The key is the client-side event name and must match it exactly, including case.
            // Renaming this C# method must not change the string.
            Handler("click", handler);
            // Returning this lets calls chain, e.g. events.Click("onClick").Expand("onExpand").
            return this;
        }

        /// <summary>
        /// Sets the handler for the "Collapse" event.
        /// </summary>
        /// <param name="handler">The event handler.</param>
        public FloatingActionButtonEventBuilder Collapse(string handler)
        {
            Handler("collapse", handler);
            return this;
        }

        /// <summary>
        /// Sets the handler for the "Expand" event.
        /// </summary>
        /// <param name="handler">The event handler.</param>
        public FloatingActionButtonEventBuilder Expand(string handler)
        {
            Handler("expand", handler);
            return this;
        }

        /// <summary>
        /// Sets the handler for the "KendoKeydown" event.
        /// </summary>
        /// <param name="handler">The event handler.</param>
        public FloatingActionButtonEventBuilder KendoKeydown(string handler)
        {
            // This key is camelCase ("kendoKeydown"), unlike the single-word keys above, so keep
            // it exactly as written.
            Handler("kendoKeydown", handler);
            return this;
        }
    }
}
