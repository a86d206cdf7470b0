using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Exposes the available events of the Citation.
    /// </summary>
    public class CitationEventBuilder : EventBuilder
    {
        /// <summary>
        /// Creates a new instance of type <see cref="CitationEventBuilder"/>.
        /// </summary>
        /// <param name="events">The events dictionary that should be configured.</param>
        public CitationEventBuilder(IDictionary<string, object> events) : base(events) { }

        /// <summary>
        /// Sets the handler for the open event.
        /// </summary>
        /// <param name="handler">The JavaScript handler function name.</param>
        /// <returns>The object itself.</returns>
        public CitationEventBuilder Open(string handler)
        {
            // The event name must match the client-side event exactly, because it becomes the
            // dictionary key. Calling Open again replaces the earlier handler.
            Handler("open", handler);

            return this;
        }
    }
}
