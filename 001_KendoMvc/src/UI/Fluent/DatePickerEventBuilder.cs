/*
 * Records the names of client handlers for the DatePicker's change, open and close events in the
 * event dictionary given to the constructor. Each method returns the builder so calls chain. How a
 * name is stored is left to EventBuilder.Handler.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the DatePicker widget.
    /// </summary>
    public class DatePickerEventBuilder : EventBuilder
    {
        public DatePickerEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public DatePickerEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public DatePickerEventBuilder Open(string handler)
        {
            Handler("open", handler);
            return this;
        }

        public DatePickerEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }
    }
}
