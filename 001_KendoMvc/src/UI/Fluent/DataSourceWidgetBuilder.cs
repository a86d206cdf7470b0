/*
 * Configures a DataSourceWidget's DataSource. Ajax and Custom hand the source, with the widget's
 * ViewContext and URL generator, to the matching builder, and BindTo assigns items directly.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Sets the data source widget: Ajax or custom remote data, or items given inline.
    /// </summary>
    public class DataSourceWidgetBuilder<T> : WidgetBuilderBase<DataSourceWidget<T>, DataSourceWidgetBuilder<T>> where T : class
    {
        public DataSourceWidgetBuilder(DataSourceWidget<T> component)
            : base(component)
        {
        }

        public DataSourceWidgetBuilder<T> Ajax(Action<AjaxDataSourceBuilder<T>> configurator)
        {
            configurator(new AjaxDataSourceBuilder<T>(Component.DataSource, Component.ViewContext, Component.UrlGenerator));
            return this;
        }

        public DataSourceWidgetBuilder<T> Custom(Action<CustomDataSourceBuilder<T>> configurator)
        {
            // Creating the custom builder sets the type to custom before the configurator runs.
            // Both Ajax and Custom edit the same DataSource, so settings from one call remain when
            // the other follows.
            configurator(new CustomDataSourceBuilder<T>(Component.DataSource, Component.ViewContext, Component.UrlGenerator));
            return this;
        }

        public DataSourceWidgetBuilder<T> BindTo(IEnumerable<T> data)
        {
            Component.DataSource.Data = data;
            return this;
        }
    }
}
