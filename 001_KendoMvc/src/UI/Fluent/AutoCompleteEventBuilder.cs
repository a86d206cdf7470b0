/*
 * Records the names of client-side handlers for AutoComplete events in a dictionary supplied by
 * the caller, through the base EventBuilder.Handler. Each method pairs one fixed camel-case event
 * key with the given handler string and returns the builder, so several events can be chained.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the AutoComplete widget.
    /// </summary>
    public class AutoCompleteEventBuilder : EventBuilder
    {
        public AutoCompleteEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public AutoCompleteEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public AutoCompleteEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }

        public AutoCompleteEventBuilder DataBound(string handler)
        {
            // Keys are camel-case; e.g. DataBound("onBound") passes the pair dataBound and onBound
            // to Handler.
            Handler("dataBound", handler);
            return this;
        }

        public AutoCompleteEventBuilder Filtering(string handler)
        {
            Handler("filtering", handler);
            return this;
        }

        public AutoCompleteEventBuilder Open(string handler)
        {
            Handler("open", handler);
            return this;
        }

        public AutoCompleteEventBuilder Select(string handler)
        {
            Handler("select", handler);
            return this;
        }
    }
}
