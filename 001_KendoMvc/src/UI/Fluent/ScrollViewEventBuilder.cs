/*
 * Registers the scroll view's client events through the inherited Handler of EventBuilder, using
 * the dictionary the caller supplies. Every event has a string overload and a Func<object, object>
 * overload that pass the same key, and each returns this to allow chaining.
 */
using System.Collections.Generic;
using System.IO;

namespace Kendo.Mvc.UI.Fluent
{
    public class ScrollViewEventBuilder : EventBuilder
    {
        public ScrollViewEventBuilder(IDictionary<string, object> events) :
            base(events)
        {
        }

        public ScrollViewEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }
        public ScrollViewEventBuilder Change(System.Func<object, object> handler)
        {
            Handler("change", handler); return this;
        }

        public ScrollViewEventBuilder Refresh(string handler)
        {
            Handler("refresh", handler);
            return this;
        }
        public ScrollViewEventBuilder Refresh(System.Func<object, object> handler)
        {
            Handler("refresh", handler); return this;
        }

        /// <summary>
        /// The key is the camel-cased "kendoKeydown", not "keydown", and is passed as written.
        /// </summary>
        public ScrollViewEventBuilder KendoKeydown(string handler)
        {
            Handler("kendoKeydown", handler);
            return this;
        }
        public ScrollViewEventBuilder KendoKeydown(System.Func<object, object> handler)
        {
            Handler("kendoKeydown", handler); return this;
        }
    }
}
