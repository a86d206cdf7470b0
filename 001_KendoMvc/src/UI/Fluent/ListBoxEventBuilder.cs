/*
 * Records ListBox client events in a dictionary given to the constructor, through the Handler
 * method of the base EventBuilder. Each method pairs one fixed camel-case event name with the
 * caller's handler string and returns the builder for chaining. The names cover selection changes,
 * data binding, adding, removing and reordering items, dragging, and moving items between lists.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Names the client functions that handle the ListBox events.
    /// </summary>
    public class ListBoxEventBuilder : EventBuilder
    {
        public ListBoxEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public ListBoxEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public ListBoxEventBuilder DataBound(string handler)
        {
            Handler("dataBound", handler);
            return this;
        }

        public ListBoxEventBuilder Add(string handler)
        {
            Handler("add", handler);
            return this;
        }

        public ListBoxEventBuilder Remove(string handler)
        {
            Handler("remove", handler);
            return this;
        }

        public ListBoxEventBuilder Reorder(string handler)
        {
            Handler("reorder", handler);
            return this;
        }

        /// <summary>
        /// The four drag events, dragStart, drag, drop and dragEnd, are separate keys, so each
        /// needs its own handler name.
        /// </summary>
        public ListBoxEventBuilder DragStart(string handler)
        {
            Handler("dragStart", handler);
            return this;
        }

        public ListBoxEventBuilder Drag(string handler)
        {
            Handler("drag", handler);
            return this;
        }

        public ListBoxEventBuilder Drop(string handler)
        {
            Handler("drop", handler);
            return this;
        }

        public ListBoxEventBuilder DragEnd(string handler)
        {
            Handler("dragEnd", handler);
            return this;
        }

        /// <summary>
        /// MoveFrom and MoveTo record different keys, moveFrom and moveTo, so each needs its own
        /// handler name.
        /// </summary>
        public ListBoxEventBuilder MoveFrom(string handler)
        {
            Handler("moveFrom", handler);
            return this;
        }

        public ListBoxEventBuilder MoveTo(string handler)
        {
            Handler("moveTo", handler);
            return this;
        }
    }
}
