/*
 * Configures a PivotGridV2<T> on the component held by the base builder. Scalar options are
 * written directly, and AutoBind and Navigatable have parameterless overloads meaning true.
 * Compared with PivotGridBuilder it drops Configurator, Filterable, Sortable and Reorderable, and
 * its data source is a custom V2 source rather than the Ajax flat-data one.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="PivotGridV2"/>.
    /// </summary>
    public class PivotGridV2Builder<T> : WidgetBuilderBase<PivotGridV2<T>, PivotGridV2Builder<T>> where T : class
    {
        public PivotGridV2Builder(PivotGridV2<T> component) : base(component)
        {
        }

        public PivotGridV2Builder<T> DataSource(Action<PivotCustomDataSourceV2Builder> configurator)
        {
            // The data source builder is non-generic, so T plays no part in it; it gets the
            // component's DataSource plus its view context and URL generator.
            configurator(new PivotCustomDataSourceV2Builder(Component.DataSource, Component.ViewContext, Component.UrlGenerator));
            return this;
        }

        public PivotGridV2Builder<T> DataSourceId(string value)
        {
            Component.DataSourceId = value;
            return this;
        }

        public PivotGridV2Builder<T> AutoBind(bool value)
        {
            Component.AutoBind = value;
            return this;
        }

        public PivotGridV2Builder<T> AutoBind()
        {
            return AutoBind(true);
        }

        public PivotGridV2Builder<T> ColumnWidth(double value)
        {
            Component.ColumnWidth = value;
            return this;
        }

        public PivotGridV2Builder<T> Height(string value)
        {
            Component.Height = value;
            return this;
        }

        public PivotGridV2Builder<T> Navigatable(bool value)
        {
            Component.Navigatable = value;
            return this;
        }

        public PivotGridV2Builder<T> Navigatable()
        {
            return Navigatable(true);
        }

        public PivotGridV2Builder<T> Excel(Action<PivotGridV2ExcelSettingsBuilder<T>> configurator)
        {
            configurator(new PivotGridV2ExcelSettingsBuilder<T>(Component.Excel));
            return this;
        }

        public PivotGridV2Builder<T> Pdf(Action<PivotGridV2PdfSettingsBuilder<T>> configurator)
        {
            // Excel, Pdf and Events each build a helper over the component's own settings object,
            // so settings made in the callback land on the component.
            configurator(new PivotGridV2PdfSettingsBuilder<T>(Component.Pdf));
            return this;
        }

        public PivotGridV2Builder<T> Events(Action<PivotGridV2EventBuilder> configurator)
        {
            configurator(new PivotGridV2EventBuilder(Component.Events));
            return this;
        }
    }
}
