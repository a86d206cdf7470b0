/*
 * Maps each smart paste event method to its client event name and records the handler string
 * through the base EventBuilder's Handler, which writes into the dictionary passed in; the button
 * builder passes the component's Events dictionary. Each method returns this, so several events
 * can be chained in one callback.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    public class SmartPasteButtonEventBuilder : EventBuilder
    {
        public SmartPasteButtonEventBuilder(IDictionary<string, object> events) : base(events) { }

        public SmartPasteButtonEventBuilder RequestStart(string handler)
        {
            Handler("requestStart", handler);
            return this;
        }

        public SmartPasteButtonEventBuilder RequestEnd(string handler)
        {
            Handler("requestEnd", handler);
            return this;
        }

        public SmartPasteButtonEventBuilder Error(string handler)
        {
            Handler("error", handler);
            return this;
        }

        public SmartPasteButtonEventBuilder Click(string handler)
        {
            Handler("click", handler);
            return this;
        }

        public SmartPasteButtonEventBuilder KendoKeydown(string handler)
        {
            Handler("kendoKeydown", handler);
            return this;
        }
    }
}
