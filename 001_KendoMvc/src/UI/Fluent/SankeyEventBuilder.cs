using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// The fluent API for defining Sankey-specific events
    /// </summary>
    public class SankeyEventBuilder: EventBuilder
    {
        /// <summary>
        /// Creates new instance of the <see cref="Kendo.Mvc.UI.Fluent.SankeyEventBuilder" />
        /// </summary>
        public SankeyEventBuilder(IDictionary<string, object> events) : base(events) { }

        /// <summary>
        /// Defines a JavaScript handler for the LinkClick event.
        /// </summary>
        public SankeyEventBuilder LinkClick(string handler)
        {
            // The key string goes to Handler unchanged, so its exact spelling decides which event
            // entry the handler is registered under.
            this.Handler("linkClick", handler);
            return this;
        }

        /// <summary>
        /// Defines a JavaScript handler for the LinkEnter event.
        /// </summary>
        public SankeyEventBuilder LinkEnter(string handler)
        {
            this.Handler("linkEnter", handler);
            return this;
        }

        /// <summary>
        /// Defines a JavaScript handler for the LinkLeave event.
        /// </summary>
        public SankeyEventBuilder LinkLeave(string handler)
        {
            this.Handler("linkLeave", handler);
            return this;
        }

        /// <summary>
        /// Defines a JavaScript handler for the NodeClick event.
        /// </summary>
        public SankeyEventBuilder NodeClick(string handler)
        {
            // Node events follow the same key scheme as the link events above; each method returns
            // this so several handlers can be chained.
            this.Handler("nodeClick", handler);
            return this;
        }

        /// <summary>
        /// Defines a JavaScript handler for the NodeEnter event.
        /// </summary>
        public SankeyEventBuilder NodeEnter(string handler)
        {
            this.Handler("nodeEnter", handler);
            return this;
        }

        /// <summary>
        /// Defines a JavaScript handler for the NodeLeave event.
        /// </summary>
        public SankeyEventBuilder NodeLeave(string handler)
        {
            this.Handler("nodeLeave", handler);
            return this;
        }
    }
}
