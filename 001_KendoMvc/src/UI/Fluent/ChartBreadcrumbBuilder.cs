namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures a <see cref="ChartBreadcrumb"/>: the chart it follows and its root item.
    /// </summary>
    public class ChartBreadcrumbBuilder : WidgetBuilderBase<ChartBreadcrumb, ChartBreadcrumbBuilder>
    {
        public ChartBreadcrumbBuilder(ChartBreadcrumb component)
            : base(component)
        {
        }

        /// <summary>
        /// The id of the chart whose drill-down path the breadcrumb shows.
        /// </summary>
        public ChartBreadcrumbBuilder Chart(string value)
        {
            Component.Chart = value;
            return this;
        }

        public ChartBreadcrumbBuilder RootItem(Action<ChartBreadcrumbRootItemSettingsBuilder> configurator)
        {
            configurator(new ChartBreadcrumbRootItemSettingsBuilder(Component.RootItem));
            return this;
        }

        public ChartBreadcrumbBuilder Events(Action<ChartBreadcrumbEventBuilder> configurator)
        {
            configurator(new ChartBreadcrumbEventBuilder(Component.Events));
            return this;
        }
    }
}
