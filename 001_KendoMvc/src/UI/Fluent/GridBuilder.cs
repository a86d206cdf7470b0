/*
 * Every method writes onto the Grid<T> held as Component and returns the same builder, so calls
 * chain in any order. Feature switches follow one pattern: a bare call forwards true to the bool
 * overload, the bool overload sets Enabled, and the configurator overload sets Enabled to true
 * before handing a sub-builder over the same settings object to the caller's lambda. Sub-builders
 * are created per call and wrap the grid's own objects, so calling a method twice adds to, or
 * overwrites, the same state rather than starting fresh.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="Grid{T}"/>.
    /// </summary>
    public class GridBuilder<T> : WidgetBuilderBase<Grid<T>, GridBuilder<T>> where T : class
    {
        public GridBuilder(Grid<T> component) : base(component)
        {
        }

        public GridBuilder<T> Columns(Action<GridColumnFactory<T>> configurator)
        {
            // The factory adds to Component.Columns in the order the lambda calls it; a second
            // Columns call appends more columns after the first set.
            configurator(new GridColumnFactory<T>(Component));
            return this;
        }

        public GridBuilder<T> ToolBar(Action<GridToolBarCommandFactory<T>> configurator)
        {
            // ToolBar and Toolbar build different builders over the same Component.ToolBar and
            // MessagesCommands, so both configure one toolbar.
            configurator(new GridToolBarCommandFactory<T>(Component.ToolBar, Component.MessagesCommands));
            return this;
        }

        /// <summary>
        /// The toolbar's commands through Items, and its overflow.
        /// </summary>
        public GridBuilder<T> Toolbar(Action<GridToolBarSettingsBuilder<T>> configurator)
        {
            configurator(new GridToolBarSettingsBuilder<T>(Component.ToolBar, Component.MessagesCommands));
            return this;
        }

        public GridBuilder<T> DataSource(Action<DataSourceBuilder<T>> configurator)
        {
            // The data source builder is also handed the grid's ViewContext and UrlGenerator along
            // with its data source settings.
            configurator(new DataSourceBuilder<T>(Component.DataSource, Component.ViewContext, Component.UrlGenerator));
            return this;
        }

        public GridBuilder<T> Events(Action<GridEventBuilder> configurator)
        {
            // Every Events call wraps Component.Events, so separate calls all write into one
            // dictionary.
            configurator(new GridEventBuilder(Component.Events));
            return this;
        }

        public GridBuilder<T> Pageable()
        {
            return Pageable(true);
        }

        public GridBuilder<T> Pageable(bool value)
        {
            // A bool overload can also switch a feature off after an earlier call turned it on,
            // since each simply overwrites Enabled.
            Component.Pageable.Enabled = value;
            return this;
        }

        /// <summary>
        /// Configuring the pager switches it on.
        /// </summary>
        public GridBuilder<T> Pageable(Action<PageableBuilder> configurator)
        {
            Component.Pageable.Enabled = true;
            configurator(new PageableBuilder(Component.Pageable));
            return this;
        }

        public GridBuilder<T> Sortable()
        {
            return Sortable(true);
        }

        public GridBuilder<T> Sortable(bool value)
        {
            Component.Sortable.Enabled = value;
            return this;
        }

        public GridBuilder<T> Sortable(Action<GridSortableSettingsBuilder> configurator)
        {
            Component.Sortable.Enabled = true;
            configurator(new GridSortableSettingsBuilder(Component.Sortable));
            return this;
        }

        public GridBuilder<T> Filterable()
        {
            return Filterable(true);
        }

        public GridBuilder<T> Filterable(bool value)
        {
            Component.Filterable.Enabled = value;
            return this;
        }

        public GridBuilder<T> Filterable(Action<GridFilterableSettingsBuilder> configurator)
        {
            // Enabled is set before the lambda runs, so Filterable(f => f.Enabled(false)) ends
            // disabled: true here, then false from the settings builder.
            Component.Filterable.Enabled = true;
            configurator(new GridFilterableSettingsBuilder(Component.Filterable));
            return this;
        }

        public GridBuilder<T> Editable()
        {
            return Editable(true);
        }

        public GridBuilder<T> Editable(bool value)
        {
            // Last write wins across calls: an Edit or Destroy command added in Columns sets this
            // flag to true as well, so Editable(false) only sticks if called after Columns.
            Component.Editable.Enabled = value;
            return this;
        }

        public GridBuilder<T> Editable(GridEditMode mode)
        {
            // Picking a mode implies editing, so this overload switches editing on as well as
            // storing the mode.
            Component.Editable.Enabled = true;
            Component.Editable.Mode = mode;
            return this;
        }

        public GridBuilder<T> Editable(Action<GridEditableSettingsBuilder<T>> configurator)
        {
            Component.Editable.Enabled = true;
            configurator(new GridEditableSettingsBuilder<T>(Component.Editable));
            return this;
        }

        public GridBuilder<T> Selectable()
        {
            return Selectable(true);
        }

        public GridBuilder<T> Selectable(bool value)
        {
            Component.Selectable.Enabled = value;
            return this;
        }

        public GridBuilder<T> Selectable(Action<GridSelectableSettingsBuilder> configurator)
        {
            Component.Selectable.Enabled = true;
            configurator(new GridSelectableSettingsBuilder(Component.Selectable));
            return this;
        }

        public GridBuilder<T> Groupable()
        {
            return Groupable(true);
        }

        public GridBuilder<T> Groupable(bool value)
        {
            Component.Groupable.Enabled = value;
            return this;
        }

        public GridBuilder<T> ColumnMenu()
        {
            return ColumnMenu(true);
        }

        public GridBuilder<T> ColumnMenu(bool value)
        {
            Component.ColumnMenu.Enabled = value;
            return this;
        }

        public GridBuilder<T> ColumnMenu(Action<GridColumnMenuSettingsBuilder> configurator)
        {
            Component.ColumnMenu.Enabled = true;
            configurator(new GridColumnMenuSettingsBuilder(Component.ColumnMenu));
            return this;
        }

        public GridBuilder<T> ContextMenu()
        {
            // ContextMenu, Pinnable and Navigatable have no bool overload; through this builder
            // they can only be switched on.
            Component.ContextMenu.Enabled = true;
            return this;
        }

        public GridBuilder<T> ContextMenu(Action<GridContextMenuSettingsBuilder> configurator)
        {
            Component.ContextMenu.Enabled = true;
            configurator(new GridContextMenuSettingsBuilder(Component.ContextMenu));
            return this;
        }

        public GridBuilder<T> Pinnable()
        {
            Component.Pinnable.Enabled = true;
            return this;
        }

        public GridBuilder<T> Pinnable(Action<GridPinnableSettingsBuilder<T>> configurator)
        {
            Component.Pinnable.Enabled = true;
            configurator(new GridPinnableSettingsBuilder<T>(Component.Pinnable));
            return this;
        }

        public GridBuilder<T> Groupable(Action<GridGroupableSettingsBuilder> configurator)
        {
            Component.Groupable.Enabled = true;
            configurator(new GridGroupableSettingsBuilder(Component.Groupable));
            return this;
        }

        public GridBuilder<T> Messages(Action<GridMessagesSettingsBuilder> configurator)
        {
            // Both message sets are passed, so one Messages call can configure the command texts
            // the toolbar also uses and the AI texts.
            configurator(new GridMessagesSettingsBuilder(Component.MessagesCommands, Component.MessagesAI));
            return this;
        }

        /// <summary>
        /// The settings of the toolbar's smart box (ToolBar(t => t.SmartBox())).
        /// </summary>
        public GridBuilder<T> SmartBox(Action<GridSmartBoxSettingsBuilder<T>> configurator)
        {
            // Unlike the feature switches above, this sets no Enabled flag; it only fills
            // Component.SmartBox.
            configurator(new GridSmartBoxSettingsBuilder<T>(Component.SmartBox));
            return this;
        }

        /// <summary>
        /// The number of columns of the stacked layout.
        /// </summary>
        public GridBuilder<T> StackedLayoutSettings(double cols)
        {
            // The two overloads write different properties, Cols and ColsArray, and neither clears
            // the other. A single number such as StackedLayoutSettings(2) binds to this overload
            // rather than the params one, while StackedLayoutSettings("1fr", "2fr") goes to
            // ColsArray.
            Component.StackedLayoutSettings.Cols = cols;
            return this;
        }

        /// <summary>
        /// The columns of the stacked layout, one entry (e.g. a width) each.
        /// </summary>
        public GridBuilder<T> StackedLayoutSettings(params object[] cols)
        {
            // Called with no arguments, cols is an empty array rather than null.
            Component.StackedLayoutSettings.ColsArray = cols;
            return this;
        }

        public GridBuilder<T> Navigatable()
        {
            Component.Navigatable.Enabled = true;
            return this;
        }

        public GridBuilder<T> Resizable(bool columns)
        {
            // The columns argument is stored as the Enabled flag, here and in Reorderable.
            Component.Resizable.Enabled = columns;
            return this;
        }

        public GridBuilder<T> Reorderable(bool columns)
        {
            Component.Reorderable.Enabled = columns;
            return this;
        }

        public GridBuilder<T> Scrollable(bool value)
        {
            Component.Scrollable.Enabled = value;
            return this;
        }

        /// <summary>
        /// The grid's height, such as "400px".
        /// </summary>
        public GridBuilder<T> Height(string value)
        {
            // Stored verbatim; no unit is added, unlike GridColumnBuilder.Width(int).
            Component.Height = value;
            return this;
        }

        public GridBuilder<T> AutoBind(bool value)
        {
            Component.AutoBind = value;
            return this;
        }

        public GridBuilder<T> ClientDetailTemplateId(string id)
        {
            Component.ClientDetailTemplateId = id;
            return this;
        }

        public GridBuilder<T> ClientRowTemplate(string template)
        {
            Component.ClientRowTemplate = template;
            return this;
        }

        public GridBuilder<T> Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }
    }
}
