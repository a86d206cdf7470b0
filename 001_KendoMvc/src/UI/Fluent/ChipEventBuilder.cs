/*
 * Records chip event handlers. Click, Select, Remove and KendoKeydown each pass their fixed event
 * key and the handler string to the base Handler method over the wrapped events dictionary, then
 * return the builder for chaining.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChipEventBuilder : EventBuilder
    {
        public ChipEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public ChipEventBuilder Click(string handler)
        {
            Handler("click", handler);

            return this;
        }
        public ChipEventBuilder Select(string handler)
        {
            Handler("select", handler);

            return this;
        }
        public ChipEventBuilder Remove(string handler)
        {
            Handler("remove", handler);

            return this;
        }
        public ChipEventBuilder KendoKeydown(string handler)
        {
            Handler("kendoKeydown", handler);

            return this;
        }
    }
}
