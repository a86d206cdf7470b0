namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the TimezoneEditor widget.
    /// </summary>
    public class TimezoneEditorEventBuilder : EventBuilder
    {
        public TimezoneEditorEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public TimezoneEditorEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }
    }
}
