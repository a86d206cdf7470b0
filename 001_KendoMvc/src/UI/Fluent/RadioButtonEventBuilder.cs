using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the client-side events configuration.
    /// </summary>
    public class RadioButtonEventBuilder : EventBuilder
    {
        /// <summary>
        /// Passes the events dictionary to EventBuilder, whose Handler call below records this
        /// builder's one client event.
        /// </summary>
        public RadioButtonEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        /// <summary>
        /// Sets the <c>change</c> event handler.
        /// Fires when the RadioButton is toggled and its value is changed.
        /// </summary>
        /// <param name="handler">The JavaScript function that will be invoked.</param>
        public RadioButtonEventBuilder Change(string handler)
        {
            // Records the JavaScript function name under "change" and returns this, so more
            // handlers can be chained in the same lambda.
            Handler("change", handler);
            return this;
        }
    }
}
