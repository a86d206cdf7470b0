namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the Calendar widget.
    /// </summary>
    public class CalendarEventBuilder : EventBuilder
    {
        public CalendarEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public CalendarEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public CalendarEventBuilder Navigate(string handler)
        {
            Handler("navigate", handler);
            return this;
        }
    }
}
