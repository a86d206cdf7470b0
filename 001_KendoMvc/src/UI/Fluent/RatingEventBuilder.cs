using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the client-side events configuration.
    /// </summary>
    public class RatingEventBuilder : EventBuilder
    {
        public RatingEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        /// <summary>
        /// Sets the "change" event handler.
        /// </summary>
        /// <param name="handler">The JavaScript function that will be invoked.</param>
        public RatingEventBuilder Change(string handler)
        {
            // Each setter passes the client event name and the handler's function name to Handler,
            // and returns this for chaining.
            Handler("change", handler);
            return this;
        }

        /// <summary>
        /// Sets the "select" event handler.
        /// </summary>
        /// <param name="handler">The JavaScript function that will be invoked.</param>
        public RatingEventBuilder Select(string handler)
        {
            Handler("select", handler);
            return this;
        }

        /// <summary>
        /// Sets the "kendoKeydown" event handler.
        /// </summary>
        /// <param name="handler">The JavaScript function that will be invoked.</param>
        public RatingEventBuilder KendoKeydown(string handler)
        {
            // The name is passed with this exact casing. Changing it to "keydown" would register
            // the handler under a different event name.
            Handler("kendoKeydown", handler);
            return this;
        }
    }
}
