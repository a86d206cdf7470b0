/*
 * Configures a DataSource for Ajax use through a chain of calls that each write into the shared
 * dataSource and return the derived builder. The constructor first switches the source to the Ajax
 * type, turns on all five server-side operations and assigns a model type from TModel when none is
 * set, so later calls such as ServerOperation(false) override those defaults. The CRUD, event,
 * sort and model calls each wrap one part of the same DataSource in a short-lived sub-builder, run
 * the caller's delegate on it at once and then return.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// The settings shared by the Ajax data source builders: the remote operations, paging,
    /// server operations, events, initial sorts and the model.
    /// </summary>
    public abstract class AjaxDataSourceBuilderBase<TModel, TDataSourceBuilder> : IHideObjectMembers
        where TModel : class
        where TDataSourceBuilder : AjaxDataSourceBuilderBase<TModel, TDataSourceBuilder>
    {
        /// <summary>
        /// Every method writes into this one instance, and derived builders reach it through the
        /// protected field.
        /// </summary>
        protected readonly DataSource dataSource;
        protected readonly ViewContext viewContext;
        protected readonly IUrlGenerator urlGenerator;

        protected AjaxDataSourceBuilderBase(DataSource dataSource, ViewContext viewContext, IUrlGenerator urlGenerator)
        {
            this.dataSource = dataSource;
            this.viewContext = viewContext;
            this.urlGenerator = urlGenerator;

            // Ajax requests are answered in the DataSourceRequest format, with every operation on
            // the server until ServerOperation(false).
            dataSource.Type = DataSourceType.Ajax;
            dataSource.ServerPaging = dataSource.ServerSorting = dataSource.ServerFiltering = dataSource.ServerGrouping = dataSource.ServerAggregates = true;
            // A model that is already present is kept, so only a source without one gets the model
            // of TModel.
            if (dataSource.Schema.Model == null)
            {
                dataSource.ModelType(typeof(TModel));
            }
        }

        public TDataSourceBuilder Read(Action<CrudOperationBuilder> configurator)
        {
            configurator(new CrudOperationBuilder(dataSource.Transport.Read, viewContext, urlGenerator));
            // The cast holds only when the derived class passes itself as TDataSourceBuilder,
            // which lets chained calls keep the derived type.
            return (TDataSourceBuilder)this;
        }

        public TDataSourceBuilder Read(string actionName, string controllerName)
        {
            // Shortcut that builds the read configuration by passing actionName and controllerName
            // to the CrudOperationBuilder's Action method, e.g. Read("List", "Orders").
            return Read(read => read.Action(actionName, controllerName));
        }

        public TDataSourceBuilder Read(string actionName, string controllerName, object routeValues)
        {
            return Read(read => read.Action(actionName, controllerName, routeValues));
        }

        public TDataSourceBuilder Create(Action<CrudOperationBuilder> configurator)
        {
            configurator(new CrudOperationBuilder(dataSource.Transport.Create, viewContext, urlGenerator));
            return (TDataSourceBuilder)this;
        }

        public TDataSourceBuilder Update(Action<CrudOperationBuilder> configurator)
        {
            configurator(new CrudOperationBuilder(dataSource.Transport.Update, viewContext, urlGenerator));
            return (TDataSourceBuilder)this;
        }

        public TDataSourceBuilder Destroy(Action<CrudOperationBuilder> configurator)
        {
            configurator(new CrudOperationBuilder(dataSource.Transport.Destroy, viewContext, urlGenerator));
            return (TDataSourceBuilder)this;
        }

        public TDataSourceBuilder Events(Action<DataSourceEventBuilder> configurator)
        {
            configurator(new DataSourceEventBuilder(dataSource.Events));
            return (TDataSourceBuilder)this;
        }

        public TDataSourceBuilder PageSize(int pageSize)
        {
            dataSource.PageSize = pageSize;
            return (TDataSourceBuilder)this;
        }

        /// <summary>
        /// False leaves paging, sorting, filtering, grouping and aggregates to the client.
        /// </summary>
        public TDataSourceBuilder ServerOperation(bool enabled)
        {
            // Assigns one flag to all five server-side switches, replacing the all-true value the
            // constructor set; this builder offers no switch for a single operation.
            dataSource.ServerPaging = dataSource.ServerSorting = dataSource.ServerFiltering = dataSource.ServerGrouping = dataSource.ServerAggregates = enabled;
            return (TDataSourceBuilder)this;
        }

        public TDataSourceBuilder Batch(bool enabled)
        {
            dataSource.Batch = enabled;
            return (TDataSourceBuilder)this;
        }

        public TDataSourceBuilder AutoSync(bool enabled)
        {
            dataSource.AutoSync = enabled;
            return (TDataSourceBuilder)this;
        }

        public TDataSourceBuilder Sort(Action<DataSourceSortDescriptorFactory<TModel>> configurator)
        {
            // The factory works on dataSource.OrderBy directly, so repeated Sort calls act on that
            // one property.
            configurator(new DataSourceSortDescriptorFactory<TModel>(dataSource.OrderBy));
            return (TDataSourceBuilder)this;
        }

        public TDataSourceBuilder Model(Action<DataSourceModelDescriptorFactory<TModel>> configurator)
        {
            // Works on the same Schema.Model that the constructor tested for null before it called
            // ModelType.
            configurator(new DataSourceModelDescriptorFactory<TModel>(dataSource.Schema.Model));
            return (TDataSourceBuilder)this;
        }
    }
}
