/*
 * Records chip-list event handlers. Select, Remove and KendoKeydown each pass a fixed event key
 * and the handler string to the base Handler method over the wrapped dictionary, then return the
 * builder so calls chain.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChipListEventBuilder : EventBuilder
    {
        public ChipListEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public ChipListEventBuilder Select(string handler)
        {
            Handler("select", handler);

            return this;
        }
        public ChipListEventBuilder Remove(string handler)
        {
            Handler("remove", handler);

            return this;
        }
        public ChipListEventBuilder KendoKeydown(string handler)
        {
            Handler("kendoKeydown", handler);

            return this;
        }
    }
}
