/*
 * Configures an org chart bound to items of reference type T. DataSource and BindTo both act on
 * the component's single data source, so a later call builds on or overwrites what an earlier one
 * set.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the options of the OrgChart.
    /// </summary>
    public class OrgChartBuilder<T> : WidgetBuilderBase<OrgChart<T>, OrgChartBuilder<T>>, IHideObjectMembers where T : class
    {
        public OrgChartBuilder(OrgChart<T> component) : base(component)
        {
        }

        public OrgChartBuilder<T> DataSource(Action<DataSourceBuilder<T>> configurator)
        {
            // The data source builder also receives the view context and URL generator taken from
            // the component.
            configurator(new DataSourceBuilder<T>(Component.DataSource, Component.ViewContext, Component.UrlGenerator));
            return this;
        }

        public OrgChartBuilder<T> BindTo(IEnumerable<T> data)
        {
            // Assigns in-memory data directly; nothing here undoes settings that a DataSource call
            // made.
            Component.DataSource.Data = data;
            return this;
        }

        public OrgChartBuilder<T> Editable(bool value)
        {
            Component.Editable = value;
            return this;
        }

        public OrgChartBuilder<T> GroupField(string value)
        {
            Component.GroupField = value;
            return this;
        }
    }
}
