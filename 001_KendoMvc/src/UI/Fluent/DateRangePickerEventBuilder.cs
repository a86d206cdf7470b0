/*
 * Records the names of client handlers for the DateRangePicker's change, open and close events in
 * the dictionary given to the constructor. Each method returns the builder so calls chain. The
 * storing itself is done by EventBuilder.Handler.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the DateRangePicker widget.
    /// </summary>
    public class DateRangePickerEventBuilder : EventBuilder
    {
        public DateRangePickerEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public DateRangePickerEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public DateRangePickerEventBuilder Open(string handler)
        {
            Handler("open", handler);
            return this;
        }

        public DateRangePickerEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }
    }
}
