/*
 * Records which client function handles each ListView event. Every method passes a fixed
 * camel-case event name and the caller's handler name to the inherited Handler, then returns the
 * same builder so calls chain. The events dictionary given to the constructor goes straight to the
 * base class, and this class keeps no state of its own.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Names the client functions that handle the ListView events.
    /// </summary>
    public class ListViewEventBuilder : EventBuilder
    {
        public ListViewEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public ListViewEventBuilder Change(string handler)
        {
            // The event name is a literal string. Changing its spelling or case would register the
            // handler under a different key.
            Handler("change", handler);
            return this;
        }

        public ListViewEventBuilder DataBound(string handler)
        {
            Handler("dataBound", handler);
            return this;
        }

        public ListViewEventBuilder DataBinding(string handler)
        {
            Handler("dataBinding", handler);
            return this;
        }

        public ListViewEventBuilder Edit(string handler)
        {
            Handler("edit", handler);
            return this;
        }

        public ListViewEventBuilder Remove(string handler)
        {
            Handler("remove", handler);
            return this;
        }

        public ListViewEventBuilder Save(string handler)
        {
            Handler("save", handler);
            return this;
        }

        public ListViewEventBuilder Cancel(string handler)
        {
            Handler("cancel", handler);
            return this;
        }
    }
}
