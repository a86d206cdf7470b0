/*
 * Registers client-side event handlers for a filter widget by event name through the EventBuilder
 * base, returning the builder so calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    public class FilterEventBuilder : EventBuilder
    {
        public FilterEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public FilterEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public FilterEventBuilder KendoKeydown(string handler)
        {
            Handler("kendoKeydown", handler);
            return this;
        }

        /// <summary>
        /// Registers under the same "change" name as the string overload, but takes a delegate
        /// instead of a handler name.
        /// </summary>
        public FilterEventBuilder Change (System.Func<object, object> handler)
        {
            Handler("change", handler);
            return this;
        }
    }
}
