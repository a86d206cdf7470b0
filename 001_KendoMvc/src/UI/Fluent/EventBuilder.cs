namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The base of the fluent event builders: stores each handler under its client event name.
    /// </summary>
    public class EventBuilder : IHideObjectMembers
    {
        private readonly IDictionary<string, object> events;

        public EventBuilder(IDictionary<string, object> events)
        {
            this.events = events;
        }

        /// <summary>
        /// Sets the handler of an event to a JavaScript function name or expression.
        /// </summary>
        protected virtual void Handler(string name, string handler)
        {
            events[name] = new ClientHandlerDescriptor { HandlerName = handler };
        }

        /// <summary>
        /// Sets the handler of an event to a template delegate that writes the JavaScript code.
        /// </summary>
        protected virtual void Handler(string name, Func<object, object> handler)
        {
            events[name] = new ClientHandlerDescriptor { TemplateDelegate = handler };
        }
    }
}
