using System;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder of a task board: its cards, columns, column settings, card menu, editing, preview pane, toolbar and resources.
    /// </summary>
    public class TaskBoardBuilder<TCard, TColumn> : WidgetBuilderBase<TaskBoard<TCard, TColumn>, TaskBoardBuilder<TCard, TColumn>>, IHideObjectMembers
        where TCard : class
        where TColumn : class
    {
        public TaskBoardBuilder(TaskBoard<TCard, TColumn> component)
            : base(component)
        {
        }

        /// <summary>
        /// Configures the data source of the cards.
        /// </summary>
        public TaskBoardBuilder<TCard, TColumn> DataSource(Action<DataSourceBuilder<TCard>> configurator)
        {
            configurator(new DataSourceBuilder<TCard>(Component.DataSource, Component.ViewContext, Component.UrlGenerator));

            return this;
        }

        /// <summary>
        /// Configures the data source of the columns.
        /// </summary>
        public TaskBoardBuilder<TCard, TColumn> ColumnsDataSource(Action<DataSourceBuilder<TColumn>> configurator)
        {
            configurator(new DataSourceBuilder<TColumn>(Component.ColumnsDataSource, Component.ViewContext, Component.UrlGenerator));

            return this;
        }

        /// <summary>
        /// Lists the columns inline; they replace the data of the columns' data source.
        /// </summary>
        public TaskBoardBuilder<TCard, TColumn> Columns(Action<TaskBoardColumnsBuilder> configurator)
        {
            configurator(new TaskBoardColumnsBuilder(Component.ColumnsDataSource));

            return this;
        }

        public TaskBoardBuilder<TCard, TColumn> CardMenu(Action<TaskBoardCardMenuFactory<TCard, TColumn>> configurator)
        {
            configurator(new TaskBoardCardMenuFactory<TCard, TColumn>(Component.CardMenu));

            return this;
        }

        public TaskBoardBuilder<TCard, TColumn> ColumnSettings(Action<TaskBoardColumnSettingsBuilder<TCard, TColumn>> configurator)
        {
            configurator(new TaskBoardColumnSettingsBuilder<TCard, TColumn>(Component.ColumnSettings));

            return this;
        }

        /// <summary>
        /// Configures the edit pane: its form, buttons and header template.
        /// </summary>
        public TaskBoardBuilder<TCard, TColumn> Editable(Action<TaskBoardEditableSettingsBuilder<TCard, TColumn>> configurator)
        {
            configurator(new TaskBoardEditableSettingsBuilder<TCard, TColumn>(Component.Editable, Component.ViewContext, Component.Initializer, Component.UrlGenerator));

            return this;
        }

        /// <summary>
        /// Switches editing off (or on again).
        /// </summary>
        public TaskBoardBuilder<TCard, TColumn> Editable(bool enabled)
        {
            Component.Editable.Enabled = enabled;

            return this;
        }

        public TaskBoardBuilder<TCard, TColumn> PreviewPane(Action<TaskBoardPreviewPaneSettingsBuilder<TCard, TColumn>> configurator)
        {
            configurator(new TaskBoardPreviewPaneSettingsBuilder<TCard, TColumn>(Component.PreviewPane));

            return this;
        }

        public TaskBoardBuilder<TCard, TColumn> Toolbar(Action<TaskBoardToolbarBuilder<TCard, TColumn>> configurator)
        {
            configurator(new TaskBoardToolbarBuilder<TCard, TColumn>(Component.Toolbar));

            return this;
        }

        /// <summary>
        /// Adds a resource bound to the given field of the cards; the action sets its title, its
        /// fields and the data of its data source.
        /// </summary>
        public TaskBoardBuilder<TCard, TColumn> Resource(string field, Action<TaskBoardResource> configurator)
        {
            var resource = new TaskBoardResource(field, Component.ViewContext, Component.UrlGenerator);

            configurator(resource);
            Component.Resources.Add(resource);

            return this;
        }
    }
}
