using System.Collections.Generic;
using System.Linq.Expressions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the client-side events configuration.
    /// </summary>
    public class ResponsivePanelEventBuilder : EventBuilder
    {
        /// <summary>
        /// Receives Component.Events from ResponsivePanelBuilder.Events, so handlers set here
        /// target the panel's own events dictionary.
        /// </summary>
        public ResponsivePanelEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }
        /// <summary>
        /// Sets the <c>close</c> event handler.
        /// Fires when the ResponsivePanel is closed.
        /// In the event arguments, the JavaScript object <c>sender</c> references the widget instance.
        /// </summary>
        /// <param name="handler">The JavaScript function that will be invoked.</param>
        public ResponsivePanelEventBuilder Close(string handler)
        {
            // Close and Open each pass one event name to Handler and return this, so both can be
            // chained in one Events call.
            Handler("close", handler);
            return this;
        }

        /// <summary>
        /// Sets the <c>open</c> event handler.
        /// Fires when the ResponsivePanel is open.
        /// In the event arguments, the JavaScript object <c>sender</c> references the widget instance.
        /// </summary>
        /// <param name="handler">The JavaScript function that will be invoked.</param>
        public ResponsivePanelEventBuilder Open(string handler)
        {
            Handler("open", handler);
            return this;
        }
    }
}
