namespace Kendo.Mvc.UI.Fluent
{
    using System;
    
    /// <summary>
    /// Column comes from the base builder. The task and dependency type parameters only constrain
    /// the builder type, and no member here uses them.
    /// </summary>
    public class GanttBoundColumnBuilder<TTaskModel, TDependenciesModel> : GanttColumnBuilderBase<IGanttColumn, GanttBoundColumnBuilder<TTaskModel, TDependenciesModel>>
        where TTaskModel : class, IGanttTask
        where TDependenciesModel : class, IGanttDependency
    {
        public GanttBoundColumnBuilder(IGanttColumn column)
            : base(column)
        {
        }

        /// <summary>
        /// Sets the <see cref="IGanttTextEditor.TemplateDelegate" /> property
        /// which defines a JavaScript function or a named function in the global scope invoked during editing task's name.
        /// </summary>
        /// <param name="handler">The function or the global function name.</param>
        public GanttBoundColumnBuilder<TTaskModel, TDependenciesModel> Editor(Func<object, object> handler)
        {
            // The delegate and HandlerName are separate properties, so setting one leaves the
            // other as it was.
            Column.Editor.TemplateDelegate = handler;

            return this;
        }

        /// <summary>
        /// Sets the <see cref="IGanttTextEditor.HandlerName" /> property
        /// which defines a named function in the global scope invoked during editing task's name.
        /// </summary>
        /// <param name="handlerName">The global function name.</param>
        public GanttBoundColumnBuilder<TTaskModel, TDependenciesModel> Editor(string handlerName)
        {
            // This does not clear a TemplateDelegate set through the other overload.
            Column.Editor.HandlerName = handlerName;

            return this;
        }

        /// <summary>
        /// Sets whether the column sorting is enabled.
        /// </summary>
        /// <param name="enabled">Whether column sorting is enabled.</param>
        public GanttBoundColumnBuilder<TTaskModel, TDependenciesModel> Sortable(bool enabled)
        {
            // This changes only Enabled, so settings applied by an earlier configurator call are
            // kept.
            Column.Sortable.Enabled = enabled;

            return this;
        }

        /// <summary>
        /// Sets the <see cref="IGanttColumnBase.Sortable" /> property.
        /// </summary>
        /// <param name="configurator">The function of <see cref="GanttColumnSortableSettingsBuilder" />.</param>
        public GanttBoundColumnBuilder<TTaskModel, TDependenciesModel> Sortable(Action<GanttColumnSortableSettingsBuilder> configurator)
        {
            // Enabled is set before the configurator runs, so a configurator that turns sorting
            // off has the final say.
            Column.Sortable.Enabled = true;

            configurator(new GanttColumnSortableSettingsBuilder(Column.Sortable));

            return this;
        }
    }
}
