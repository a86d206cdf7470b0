/*
 * Maps the floating toolbar's client-side events to handler names. Each method passes a fixed
 * camelCase event name and the caller's handler to the inherited Handler method, which works on
 * the events dictionary given to the constructor. Each method then returns this builder.
 */
using System.Collections.Generic;
using System.Web;
namespace Kendo.Mvc.UI.Fluent
{
    public class FloatingToolBarEventBuilder : EventBuilder
    {
        public FloatingToolBarEventBuilder(IDictionary<string, object> events) : base(events) { }
        #region Client-side events
        /// <summary>
        /// Repeated calls reuse the same event name; how Handler treats an existing entry is
        /// decided by the base class.
        /// </summary>
        public FloatingToolBarEventBuilder Show(string handler)
        {
            Handler("show", handler);
            return this;
        }
        public FloatingToolBarEventBuilder Hide(string handler)
        {
            Handler("hide", handler);
            return this;
        }
        public FloatingToolBarEventBuilder DragStart(string handler)
        {
            Handler("dragStart", handler);
            return this;
        }
        public FloatingToolBarEventBuilder Move(string handler)
        {
            Handler("move", handler);
            return this;
        }
        public FloatingToolBarEventBuilder DragEnd(string handler)
        {
            Handler("dragEnd", handler);
            return this;
        }
        public FloatingToolBarEventBuilder KendoKeydown(string handler)
        {
            Handler("kendoKeydown", handler);
            return this;
        }
        #endregion
    }
}
