namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the MultiViewCalendar widget.
    /// </summary>
    public class MultiViewCalendarEventBuilder : EventBuilder
    {
        public MultiViewCalendarEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public MultiViewCalendarEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public MultiViewCalendarEventBuilder Navigate(string handler)
        {
            Handler("navigate", handler);
            return this;
        }
    }
}
