/*
 * Configures a gantt by handing each configurator a builder bound to one part of the component:
 * the task and dependency data sources, the column list and the assignments data source. Each data
 * source builder also gets the component's ViewContext and UrlGenerator. The two type parameters
 * keep the task builder and the dependency builder typed to their own models. Every method returns
 * the same builder, so calls chain.
 */
using System;
using System.Collections;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder of a gantt: its tasks, dependencies, columns, resources and assignments.
    /// </summary>
    public class GanttBuilder<TTaskModel, TDependenciesModel> : WidgetBuilderBase<Gantt<TTaskModel, TDependenciesModel>, GanttBuilder<TTaskModel, TDependenciesModel>>, IHideObjectMembers
        where TTaskModel : class, IGanttTask
        where TDependenciesModel : class, IGanttDependency
    {
        public GanttBuilder(Gantt<TTaskModel, TDependenciesModel> component)
            : base(component)
        {
        }

        public GanttBuilder<TTaskModel, TDependenciesModel> DataSource(Action<DataSourceBuilder<TTaskModel>> configurator)
        {
            configurator(new DataSourceBuilder<TTaskModel>(Component.DataSource, Component.ViewContext, Component.UrlGenerator));

            return this;
        }

        public GanttBuilder<TTaskModel, TDependenciesModel> DependenciesDataSource(Action<DataSourceBuilder<TDependenciesModel>> configurator)
        {
            configurator(new DataSourceBuilder<TDependenciesModel>(Component.DependenciesDataSource, Component.ViewContext, Component.UrlGenerator));

            return this;
        }

        public GanttBuilder<TTaskModel, TDependenciesModel> Columns(Action<GanttColumnFactory<TTaskModel, TDependenciesModel>> configurator)
        {
            configurator(new GanttColumnFactory<TTaskModel, TDependenciesModel>(Component.Columns));

            return this;
        }

        public GanttBuilder<TTaskModel, TDependenciesModel> Resources(IEnumerable resources)
        {
            // The resource collection is stored as given; it is not enumerated here.
            Component.Resources = resources;

            return this;
        }

        /// <summary>
        /// Sets which fields of an assignment name its task, its resource and the resource's share,
        /// and the Ajax data source the assignments come from.
        /// </summary>
        public GanttBuilder<TTaskModel, TDependenciesModel> Assignments<TAssignment>(string dataTaskIdField, string dataResourceIdField, string dataValueField,
            Action<GanttAssignmentsDataSourceBuilder<TAssignment>> configurator)
            where TAssignment : class
        {
            // Each call overwrites all three field names. TAssignment only types the data source
            // builder and is not stored on the component.
            Component.AssignmentsDataTaskIdField = dataTaskIdField;
            Component.AssignmentsDataResourceIdField = dataResourceIdField;
            Component.AssignmentsDataValueField = dataValueField;

            configurator(new GanttAssignmentsDataSourceBuilder<TAssignment>(Component.AssignmentsDataSource, Component.ViewContext, Component.UrlGenerator));

            return this;
        }

        public GanttBuilder<TTaskModel, TDependenciesModel> Height(string value)
        {
            // Stored as a string, so values such as "500px" or a percentage pass through
            // unchanged.
            Component.Height = value;

            return this;
        }
    }
}
