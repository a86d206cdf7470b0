/*
 * Adds a Model step to the Ajax data source builder so that diagram shapes can describe their
 * model through a factory built around the data source's schema model.
 */
using System;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDataSourceBuilder<TModel> : AjaxDataSourceBuilder<TModel> where TModel : class
    {
        public DiagramShapeDataSourceBuilder(DataSource dataSource, ViewContext viewContext, IUrlGenerator urlGenerator)
            : base(dataSource, viewContext, urlGenerator)
        {
        }
        public DiagramShapeDataSourceBuilder<TModel> Model(Action<DiagramShapeModelDescriptorFactory<TModel>> configurator)
        {
            // The schema model must already be a DiagramShapeModelDescriptor, or this cast throws.
            configurator(new DiagramShapeModelDescriptorFactory<TModel>((DiagramShapeModelDescriptor)dataSource.Schema.Model));
            return this;
        }
    }
}
