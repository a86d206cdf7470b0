/*
 * Exposes a reduced set of data source settings, namely reading, server filtering and events, on a
 * data source object it shares with the caller. It also offers a way out to a custom builder. The
 * view context and URL generator are passed on to each builder it creates.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// The data source of a list widget, which only reads: the read operation, server filtering,
    /// events, or a custom client type.
    /// </summary>
    public class ReadOnlyDataSourceBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Protected so that derived builders work on the same data source and helpers.
        /// </summary>
        protected readonly DataSource dataSource;
        protected readonly ViewContext viewContext;
        protected readonly IUrlGenerator urlGenerator;

        public ReadOnlyDataSourceBuilder(DataSource dataSource, ViewContext viewContext, IUrlGenerator urlGenerator)
        {
            this.dataSource = dataSource;
            this.viewContext = viewContext;
            this.urlGenerator = urlGenerator;
        }

        public ReadOnlyDataSourceBuilder Read(Action<CrudOperationBuilder> configurator)
        {
            // Every Read overload ends here, and each works on the same Transport.Read object, so
            // a later Read call amends the operation set by an earlier one.
            configurator(new CrudOperationBuilder(dataSource.Transport.Read, viewContext, urlGenerator));
            return this;
        }

        public ReadOnlyDataSourceBuilder Read(string actionName, string controllerName)
        {
            // Shorthand that names the action and controller through the operation builder.
            return Read(read => read.Action(actionName, controllerName));
        }

        public ReadOnlyDataSourceBuilder Read(string actionName, string controllerName, object routeValues)
        {
            return Read(read => read.Action(actionName, controllerName, routeValues));
        }

        public ReadOnlyDataSourceBuilder ServerFiltering()
        {
            // Same as ServerFiltering(true).
            return ServerFiltering(true);
        }

        public ReadOnlyDataSourceBuilder ServerFiltering(bool enabled)
        {
            dataSource.ServerFiltering = enabled;
            return this;
        }

        public ReadOnlyDataSourceBuilder Events(Action<DataSourceEventBuilder> configurator)
        {
            configurator(new DataSourceEventBuilder(dataSource.Events));
            return this;
        }

        public CustomDataSourceBuilder<object> Custom()
        {
            // Returns a different builder on the same data source, so chained calls after Custom()
            // go to the custom builder, not this one. Settings already made stay on the data
            // source.
            return new CustomDataSourceBuilder<object>(dataSource, viewContext, urlGenerator);
        }
    }
}
