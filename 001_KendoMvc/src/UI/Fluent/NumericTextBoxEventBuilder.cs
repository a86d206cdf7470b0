namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the NumericTextBox widget.
    /// </summary>
    public class NumericTextBoxEventBuilder : EventBuilder
    {
        public NumericTextBoxEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public NumericTextBoxEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public NumericTextBoxEventBuilder Spin(string handler)
        {
            Handler("spin", handler);
            return this;
        }
    }
}
