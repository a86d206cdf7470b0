/*
 * Registers the flat color picker's client-side change and kendoKeydown handlers by name through
 * the EventBuilder base; each method returns the builder so registrations chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    public class FlatColorPickerEventBuilder : EventBuilder
    {
        public FlatColorPickerEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public FlatColorPickerEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public FlatColorPickerEventBuilder KendoKeydown(string handler)
        {
            Handler("kendoKeydown", handler);
            return this;
        }
    }
}
