/*
 * Records the client handlers of a data source's events. Each method passes the client event name
 * and the handler to the base class's Handler method, which works on the dictionary given to the
 * constructor.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Sets the client handlers of a data source's events.
    /// </summary>
    public class DataSourceEventBuilder : EventBuilder
    {
        public DataSourceEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public DataSourceEventBuilder Change(string handler)
        {
            // The string overloads name a client function. Only change and error also accept a
            // Func<object, object> delegate overload.
            Handler("change", handler);
            return this;
        }

        public DataSourceEventBuilder Change(Func<object, object> handler)
        {
            Handler("change", handler);
            return this;
        }

        public DataSourceEventBuilder Error(string handler)
        {
            Handler("error", handler);
            return this;
        }

        public DataSourceEventBuilder Error(Func<object, object> handler)
        {
            Handler("error", handler);
            return this;
        }

        public DataSourceEventBuilder RequestStart(string handler)
        {
            Handler("requestStart", handler);
            return this;
        }

        public DataSourceEventBuilder RequestEnd(string handler)
        {
            Handler("requestEnd", handler);
            return this;
        }

        public DataSourceEventBuilder Sync(string handler)
        {
            Handler("sync", handler);
            return this;
        }
    }
}
