using Kendo.Mvc.UI.Fluent;
using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the data source
    /// </summary>
    public class DiagramConnectionDataSourceBuilder<TModel> : FilterableAjaxDataSourceBuilder<TModel, DiagramConnectionDataSourceBuilder<TModel>> where TModel : class
    {
        /// <summary>
        /// Instantiates a new instance of the <see cref="DataSourceBuilder&lt;T&gt;" /> class.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        /// <param name="viewContext">The view context.</param>
        public DiagramConnectionDataSourceBuilder(DataSource dataSource, ViewContext viewContext, IUrlGenerator urlGenerator) : base(dataSource, viewContext, urlGenerator)
        {
        }

        /// <summary>
        /// Configures the connections' data source model.
        /// </summary>
        public DiagramConnectionDataSourceBuilder<TModel> Model(Action<DiagramConnectionModelDescriptorFactory<TModel>> configurator)
        {
            // The cast assumes the schema model is already a DiagramConnectionModelDescriptor; any
            // other type throws InvalidCastException before the configurator runs. The factory
            // writes into that shared model in place.
            configurator(new DiagramConnectionModelDescriptorFactory<TModel>((DiagramConnectionModelDescriptor)dataSource.Schema.Model));

            // The configurator runs at once, during this call, so the model is fully set when
            // chaining continues.
            return this;
        }
    }
}
