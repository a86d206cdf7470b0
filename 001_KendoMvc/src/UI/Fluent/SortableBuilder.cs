/*
 * Writes the sortable's selectors, cursor, drag options and axis onto the wrapped component.
 * Placeholder and hint take the name of a handler, and the cursor offset sets two coordinates in
 * one call.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a Sortable; each call overwrites the value an earlier call set.
    /// </summary>
    public class SortableBuilder : WidgetBuilderBase<Sortable, SortableBuilder>, IHideObjectMembers
    {
        public SortableBuilder(Sortable component)
            : base(component)
        {
        }

        public SortableBuilder Filter(string value)
        {
            Component.Filter = value;
            return this;
        }

        public SortableBuilder Handler(string value)
        {
            Component.Handler = value;
            return this;
        }

        public SortableBuilder Ignore(string value)
        {
            Component.Ignore = value;
            return this;
        }

        public SortableBuilder ConnectWith(string value)
        {
            Component.ConnectWith = value;
            return this;
        }

        public SortableBuilder ContainerSelector(string value)
        {
            Component.ContainerSelector = value;
            return this;
        }

        public SortableBuilder Disabled(string value)
        {
            // Disabled takes a string, not a flag, and stores it unchanged.
            Component.Disabled = value;
            return this;
        }

        public SortableBuilder Cursor(string value)
        {
            Component.Cursor = value;
            return this;
        }

        public SortableBuilder Placeholder(string handler)
        {
            // Only the handler name is set, and the rest of the Placeholder object stays as it
            // was.
            Component.Placeholder.HandlerName = handler;
            return this;
        }

        public SortableBuilder Hint(string handler)
        {
            // As with Placeholder, only the Hint's handler name changes.
            Component.Hint.HandlerName = handler;
            return this;
        }

        public SortableBuilder HoldToDrag(bool value)
        {
            Component.HoldToDrag = value;
            return this;
        }

        public SortableBuilder AutoScroll(bool value)
        {
            Component.AutoScroll = value;
            return this;
        }

        public SortableBuilder Axis(SortableAxis value)
        {
            Component.Axis = value;
            return this;
        }

        /// <summary>
        /// Both coordinates are written together, so each call replaces the whole offset. For
        /// example, CursorOffset(10, 20) sets Top to 10 and Left to 20.
        /// </summary>
        public SortableBuilder CursorOffset(int top, int left)
        {
            Component.CursorOffset.Top = top;
            Component.CursorOffset.Left = left;
            return this;
        }
    }
}
