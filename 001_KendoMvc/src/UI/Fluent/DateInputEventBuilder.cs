namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the DateInput widget.
    /// </summary>
    public class DateInputEventBuilder : EventBuilder
    {
        public DateInputEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public DateInputEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }
    }
}
