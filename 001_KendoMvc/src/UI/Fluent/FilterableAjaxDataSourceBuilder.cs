/*
 * Adds filter setup to the Ajax data source builders. Filter hands the configurator a descriptor
 * factory built over the data source's Filters collection, so whatever the configurator adds lands
 * in that collection, and then it returns the builder as its concrete type.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// An Ajax data source builder that also sets the initial filters.
    /// </summary>
    public abstract class FilterableAjaxDataSourceBuilder<TModel, TDataSourceBuilder> : AjaxDataSourceBuilderBase<TModel, TDataSourceBuilder>
        where TModel : class
        where TDataSourceBuilder : FilterableAjaxDataSourceBuilder<TModel, TDataSourceBuilder>
    {
        protected FilterableAjaxDataSourceBuilder(DataSource dataSource, ViewContext viewContext, IUrlGenerator urlGenerator)
            : base(dataSource, viewContext, urlGenerator)
        {
        }

        public TDataSourceBuilder Filter(Action<DataSourceFilterDescriptorFactory<TModel>> configurator)
        {
            configurator(new DataSourceFilterDescriptorFactory<TModel>(dataSource.Filters));
            // The cast succeeds when the derived class names itself as TDataSourceBuilder, as the
            // constraint intends, which keeps chained calls on the derived type.
            return (TDataSourceBuilder)this;
        }
    }
}
