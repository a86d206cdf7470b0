namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    /// <summary>
    /// Defines the fluent interface for configuring the Gantt assignments data source.
    /// </summary>
    public class GanttAssignmentsDataSourceBuilder<TModel> : FilterableAjaxDataSourceBuilder<TModel, GanttAssignmentsDataSourceBuilder<TModel>> where TModel : class
    {
        /// <summary>
        /// Adds nothing of its own; all filtering and request settings come from the base builder
        /// and go into the given data source.
        /// </summary>
        public GanttAssignmentsDataSourceBuilder(DataSource dataSource, ViewContext viewContext, IUrlGenerator urlGenerator)
            : base(dataSource, viewContext, urlGenerator)
        {
        }
    }
}
