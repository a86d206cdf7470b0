namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Registers client-side handlers by event name into the dictionary shared with the component.
    /// </summary>
    public class CheckpointEventBuilder : EventBuilder
    {
        public CheckpointEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        /// <summary>
        /// Sets the client-side handler for the Action event.
        /// </summary>
        /// <param name="handler">The JavaScript handler function.</param>
        public CheckpointEventBuilder Action(string handler)
        {
            // The key "action" is the client event name; calling this again replaces the earlier
            // handler for that key.
            Handler("action", handler);
            return this;
        }
    }
}
