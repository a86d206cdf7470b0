/*
 * Ajax data source builder for scheduler models. It inherits the filterable data source builder
 * and adds a Model step for configuring the schema's model descriptor.
 */
using Kendo.Mvc.Infrastructure;
using System;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI.Fluent
{
    public  class SchedulerAjaxDataSourceBuilder<TModel>
       : FilterableAjaxDataSourceBuilder<TModel, SchedulerAjaxDataSourceBuilder<TModel>>
       where TModel : class
    {
        public SchedulerAjaxDataSourceBuilder(DataSource dataSource, ViewContext viewContext, IUrlGenerator urlGenerator) : base(dataSource, viewContext, urlGenerator)
        {
        }

        public SchedulerAjaxDataSourceBuilder<TModel> Model(Action<DataSourceSchedulerModelDescriptorFactory<TModel>> configurator)
        {
            // This assumes the schema model is already a SchedulerModelDescriptor. Any other
            // descriptor type makes the explicit cast throw InvalidCastException before the
            // delegate runs.
            configurator(new DataSourceSchedulerModelDescriptorFactory<TModel>((SchedulerModelDescriptor)dataSource.Schema.Model));
            return this;
        }
    }
}
