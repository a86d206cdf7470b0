namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// The configuration API for the ChainOfThought.
    /// </summary>
    public class ChainOfThoughtEventBuilder : EventBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChainOfThoughtEventBuilder" /> class.
        /// </summary>
        /// <param name="events">The events.</param>
        public ChainOfThoughtEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        /// <summary>
        /// Sets the ExpandedChange event handler.
        /// </summary>
        /// <param name="handler">The event handler function.</param>
        public ChainOfThoughtEventBuilder ExpandedChange(string handler)
        {
            // The key is the client event name in camel case, not the C# method name. The handler
            // string is stored under that key in the events dictionary.
            Handler("expandedChange", handler);
            return this;
        }
    }
}
