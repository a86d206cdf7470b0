using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the client-side events configuration.
    /// </summary>
    public class RadioGroupEventBuilder : EventBuilder
    {
        /// <summary>
        /// Takes the events dictionary to fill. Each method below passes one client event name and
        /// its handler to Handler.
        /// </summary>
        public RadioGroupEventBuilder(IDictionary<string, object> events
        ) : base(events)
        {
        }

        /// <summary>
        /// Sets the <c>change</c> event handler.
        /// </summary>
        /// <param name="handler">The JavaScript function that will be invoked.</param>
        public RadioGroupEventBuilder Change(string handler)
        {
            // Each method returns this, so Change, Focus and Select can be chained in one
            // configuration call without a new builder.
            Handler("change", handler);
            return this;
        }

        /// <summary>
        /// Sets the <c>focus</c> event handler.
        /// </summary>
        /// <param name="handler">The JavaScript function that will be invoked.</param>
        public RadioGroupEventBuilder Focus(string handler)
        {
            Handler("focus", handler);
            return this;
        }

        /// <summary>
        /// Sets the <c>select</c> event handler.
        /// </summary>
        /// <param name="handler">The JavaScript function that will be invoked.</param>
        public RadioGroupEventBuilder Select(string handler)
        {
            Handler("select", handler);
            return this;
        }
    }
}
