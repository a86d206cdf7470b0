/*
 * Registers client-side handler names for the multi-select's seven events. Each method passes a
 * fixed event key and the given handler to the inherited Handler method, which works on the
 * dictionary handed to the constructor. Every method returns the same builder, so calls can be
 * chained in any order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the MultiSelect widget.
    /// </summary>
    public class MultiSelectEventBuilder : EventBuilder
    {
        /// <summary>
        /// The events dictionary goes straight to the base class, and every Handler call below
        /// relies on it.
        /// </summary>
        public MultiSelectEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public MultiSelectEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public MultiSelectEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }

        public MultiSelectEventBuilder DataBound(string handler)
        {
            // The key is written exactly as the literal, so "dataBound" keeps its inner capital
            // even though the method name is DataBound.
            Handler("dataBound", handler);
            return this;
        }

        public MultiSelectEventBuilder Filtering(string handler)
        {
            Handler("filtering", handler);
            return this;
        }

        public MultiSelectEventBuilder Open(string handler)
        {
            Handler("open", handler);
            return this;
        }

        public MultiSelectEventBuilder Select(string handler)
        {
            Handler("select", handler);
            return this;
        }

        public MultiSelectEventBuilder Deselect(string handler)
        {
            Handler("deselect", handler);
            return this;
        }
    }
}
