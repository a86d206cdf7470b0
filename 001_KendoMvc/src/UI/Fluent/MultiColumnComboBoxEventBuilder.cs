/*
 * Maps the MultiColumnComboBox client events to handler function names. Each method passes a fixed
 * camel-case event name and the caller's handler to the inherited Handler, then returns this
 * builder for chaining. The dictionary given to the constructor goes straight to the base class.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the MultiColumnComboBox widget.
    /// </summary>
    public class MultiColumnComboBoxEventBuilder : EventBuilder
    {
        public MultiColumnComboBoxEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public MultiColumnComboBoxEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public MultiColumnComboBoxEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }

        public MultiColumnComboBoxEventBuilder DataBound(string handler)
        {
            Handler("dataBound", handler);
            return this;
        }

        public MultiColumnComboBoxEventBuilder Filtering(string handler)
        {
            Handler("filtering", handler);
            return this;
        }

        public MultiColumnComboBoxEventBuilder Open(string handler)
        {
            Handler("open", handler);
            return this;
        }

        public MultiColumnComboBoxEventBuilder Select(string handler)
        {
            Handler("select", handler);
            return this;
        }

        public MultiColumnComboBoxEventBuilder Cascade(string handler)
        {
            // Cascade differs from the other methods only in the event name string it passes.
            Handler("cascade", handler);
            return this;
        }
    }
}
