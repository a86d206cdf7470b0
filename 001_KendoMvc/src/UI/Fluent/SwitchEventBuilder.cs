/*
 * Registers client-side handler names for the Switch's change and kendoKeydown events in the event
 * dictionary it is given, and each method returns the builder for chaining.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class SwitchEventBuilder : EventBuilder
    {
        public SwitchEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public SwitchEventBuilder Change(string handler)
        {
            Handler("change", handler);

            return this;
        }

        public SwitchEventBuilder KendoKeydown(string handler)
        {
            Handler("kendoKeydown", handler);

            return this;
        }

    }
}
