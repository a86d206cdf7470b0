namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the MaskedTextBox widget.
    /// </summary>
    public class MaskedTextBoxEventBuilder : EventBuilder
    {
        public MaskedTextBoxEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public MaskedTextBoxEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }
    }
}
