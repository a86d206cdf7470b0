/*
 * Configures a data source for a client type the caller names, acting on the DataSource object
 * passed in. Building this object already marks the source as custom. Each method then either sets
 * a plain value or hands one part of the same DataSource (transport, schema, events, sort list,
 * filter list) to a nested builder. The ViewContext and URL generator are kept only to pass on to
 * the transport builder, which builds operation URLs from action and controller names.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Sets a data source of a client type of the caller's choice, with its own transport and schema.
    /// </summary>
    public class CustomDataSourceBuilder<TModel> : IHideObjectMembers where TModel : class
    {
        private readonly DataSource dataSource;
        private readonly ViewContext viewContext;
        private readonly IUrlGenerator urlGenerator;

        public CustomDataSourceBuilder(DataSource dataSource, ViewContext viewContext, IUrlGenerator urlGenerator)
        {
            this.dataSource = dataSource;
            this.viewContext = viewContext;
            this.urlGenerator = urlGenerator;
            // This is set in the constructor, so merely creating the builder, for example through
            // DataSourceBuilder.Custom(), switches the type even if no other method is called.
            dataSource.Type = DataSourceType.Custom;
        }

        /// <summary>
        /// The client type, e.g. "odata".
        /// </summary>
        public CustomDataSourceBuilder<TModel> Type(string type)
        {
            dataSource.CustomType = type;
            return this;
        }

        public CustomDataSourceBuilder<TModel> Transport(Action<CustomDataSourceTransportBuilder> configurator)
        {
            configurator(new CustomDataSourceTransportBuilder(dataSource.Transport, viewContext, urlGenerator));
            return this;
        }

        public CustomDataSourceBuilder<TModel> Schema(Action<DataSourceSchemaBuilder<TModel>> configurator)
        {
            configurator(new DataSourceSchemaBuilder<TModel>(dataSource.Schema));
            return this;
        }

        public CustomDataSourceBuilder<TModel> Events(Action<DataSourceEventBuilder> configurator)
        {
            configurator(new DataSourceEventBuilder(dataSource.Events));
            return this;
        }

        public CustomDataSourceBuilder<TModel> PageSize(int pageSize)
        {
            dataSource.PageSize = pageSize;
            return this;
        }

        public CustomDataSourceBuilder<TModel> ServerPaging(bool enabled)
        {
            dataSource.ServerPaging = enabled;
            return this;
        }

        public CustomDataSourceBuilder<TModel> ServerSorting(bool enabled)
        {
            dataSource.ServerSorting = enabled;
            return this;
        }

        public CustomDataSourceBuilder<TModel> ServerFiltering(bool enabled)
        {
            dataSource.ServerFiltering = enabled;
            return this;
        }

        public CustomDataSourceBuilder<TModel> Sort(Action<DataSourceSortDescriptorFactory<TModel>> configurator)
        {
            // Sorts are appended to OrderBy rather than replacing it. Calling Sort twice keeps the
            // sorts from both calls, in call order.
            configurator(new DataSourceSortDescriptorFactory<TModel>(dataSource.OrderBy));
            return this;
        }

        public CustomDataSourceBuilder<TModel> Filter(Action<DataSourceFilterDescriptorFactory<TModel>> configurator)
        {
            // Each Add on the factory appends a new composite filter to Filters, so repeated calls
            // accumulate.
            configurator(new DataSourceFilterDescriptorFactory<TModel>(dataSource.Filters));
            return this;
        }
    }
}
