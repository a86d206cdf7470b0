/*
 * Fluent builder for a TileLayout component, reached through the Component property inherited from
 * WidgetBuilderBase. The scalar setters each write one property of the component and return this
 * for chaining. Reorderable, Containers and Events instead pass a sub-object of the component to a
 * dedicated builder or factory. The caller-supplied lambda works on that sub-object before the
 * method returns.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a TileLayout; each call overwrites the value an earlier call set.
    /// </summary>
    public class TileLayoutBuilder : WidgetBuilderBase<TileLayout, TileLayoutBuilder>, IHideObjectMembers
    {
        public TileLayoutBuilder(TileLayout component)
            : base(component)
        {
        }

        /// <summary>
        /// The column count is stored as given, with no range check here, so zero or negative
        /// values pass through unchanged.
        /// </summary>
        public TileLayoutBuilder Columns(int value)
        {
            Component.Columns = value;
            return this;
        }

        public TileLayoutBuilder ColumnsWidth(string value)
        {
            Component.ColumnsWidth = value;
            return this;
        }

        public TileLayoutBuilder RowsHeight(string value)
        {
            Component.RowsHeight = value;
            return this;
        }

        public TileLayoutBuilder Height(string value)
        {
            Component.Height = value;
            return this;
        }

        public TileLayoutBuilder Width(string value)
        {
            Component.Width = value;
            return this;
        }

        public TileLayoutBuilder Resizable(bool value)
        {
            Component.Resizable = value;
            return this;
        }

        public TileLayoutBuilder Navigatable(bool value)
        {
            Component.Navigatable = value;
            return this;
        }

        public TileLayoutBuilder Reorderable(Action<TileLayoutReorderableSettingsBuilder> configurator)
        {
            configurator(new TileLayoutReorderableSettingsBuilder(Component.Reorderable));
            return this;
        }

        /// <summary>
        /// Passes the component's Containers to a new factory and runs the lambda at once, so
        /// containers configured there belong to this layout.
        /// </summary>
        public TileLayoutBuilder Containers(Action<TileLayoutContainerFactory> configurator)
        {
            configurator(new TileLayoutContainerFactory(Component.Containers));
            return this;
        }

        /// <summary>
        /// Passes the component's event map to the event builder, so every handler the lambda
        /// registers is attached to this layout.
        /// </summary>
        public TileLayoutBuilder Events(Action<TileLayoutEventBuilder> configurator)
        {
            configurator(new TileLayoutEventBuilder(Component.Events));
            return this;
        }
    }
}
