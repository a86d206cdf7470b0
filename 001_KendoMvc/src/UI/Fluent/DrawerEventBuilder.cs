/*
 * Fluent helper that attaches client-side handler names to a drawer's events dictionary. Each
 * method passes a fixed event name and the handler to the base Handler method, then returns the
 * same builder so calls can be chained.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class DrawerEventBuilder : EventBuilder
    {
        public DrawerEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public DrawerEventBuilder Hide(string handler)
        {
            Handler("hide", handler);
            return this;
        }

        public DrawerEventBuilder Show(string handler)
        {
            Handler("show", handler);
            return this;
        }

        public DrawerEventBuilder ItemClick(string handler)
        {
            Handler("itemClick", handler);
            return this;
        }

        public DrawerEventBuilder KendoKeydown(string handler)
        {
            Handler("kendoKeydown", handler);
            return this;
        }
    }
}
