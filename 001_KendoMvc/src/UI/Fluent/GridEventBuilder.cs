/*
 * Each method records a client handler name under a fixed event key in the dictionary passed to
 * the constructor, through the base Handler method, and returns the same builder for chaining.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Names the client functions that handle the grid's events.
    /// </summary>
    public class GridEventBuilder : EventBuilder
    {
        /// <summary>
        /// GridBuilder passes Component.Events, so handlers go straight into the grid's event
        /// dictionary.
        /// </summary>
        public GridEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public GridEventBuilder Change(string handler)
        {
            // Keys are the lower camel-case client event names; for example Change("onChange")
            // passes "change" and "onChange" to Handler.
            Handler("change", handler);
            return this;
        }

        public GridEventBuilder DataBound(string handler)
        {
            Handler("dataBound", handler);
            return this;
        }

        public GridEventBuilder DataBinding(string handler)
        {
            Handler("dataBinding", handler);
            return this;
        }

        public GridEventBuilder Edit(string handler)
        {
            Handler("edit", handler);
            return this;
        }

        public GridEventBuilder Save(string handler)
        {
            Handler("save", handler);
            return this;
        }

        public GridEventBuilder Remove(string handler)
        {
            Handler("remove", handler);
            return this;
        }

        public GridEventBuilder Cancel(string handler)
        {
            Handler("cancel", handler);
            return this;
        }

        public GridEventBuilder DetailInit(string handler)
        {
            Handler("detailInit", handler);
            return this;
        }
    }
}
