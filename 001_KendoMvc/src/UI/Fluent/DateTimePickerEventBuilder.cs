/*
 * Records the names of client handlers for the DateTimePicker's change, open and close events in
 * the dictionary given to the constructor. Each method returns the builder so calls chain, and the
 * storing is done by EventBuilder.Handler.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the DateTimePicker widget.
    /// </summary>
    public class DateTimePickerEventBuilder : EventBuilder
    {
        public DateTimePickerEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public DateTimePickerEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public DateTimePickerEventBuilder Open(string handler)
        {
            Handler("open", handler);
            return this;
        }

        public DateTimePickerEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }
    }
}
