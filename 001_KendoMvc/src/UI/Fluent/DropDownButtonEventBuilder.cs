/*
 * Fluent helper that maps the drop-down button's click, open and close events to client handler
 * names. Each method passes the event name and handler to the base Handler method and returns
 * itself for chaining.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class DropDownButtonEventBuilder : EventBuilder
    {
        public DropDownButtonEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public DropDownButtonEventBuilder Click(string handler)
        {
            Handler("click", handler);
            return this;
        }

        public DropDownButtonEventBuilder Open(string handler)
        {
            Handler("open", handler);

            return this;
        }

        public DropDownButtonEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }
    }
}
