/*
 * Configures a PivotGrid<T> through chained calls on the component held by the base builder.
 * Scalar options are written straight to the component, and the parameterless overloads of
 * AutoBind, Filterable, Sortable and Reorderable mean true. Nested settings go through helper
 * builders created over the component's own DataSource, Excel, Pdf and Events objects, so
 * callbacks edit those objects in place.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="PivotGrid"/>.
    /// </summary>
    public class PivotGridBuilder<T> : WidgetBuilderBase<PivotGrid<T>, PivotGridBuilder<T>> where T : class
    {
        public PivotGridBuilder(PivotGrid<T> component) : base(component)
        {
        }

        /// <summary>
        /// The data source builder also gets the component's view context and URL generator. Its
        /// type argument T must be a class to match PivotAjaxDataSourceBuilder's own constraint.
        /// </summary>
        public PivotGridBuilder<T> DataSource(Action<PivotAjaxDataSourceBuilder<T>> configurator)
        {
            configurator(new PivotAjaxDataSourceBuilder<T>(Component.DataSource, Component.ViewContext, Component.UrlGenerator));
            return this;
        }

        /// <summary>
        /// DataSourceId is stored separately from DataSource. Both can be set, and this builder
        /// does not clear one when the other is set.
        /// </summary>
        public PivotGridBuilder<T> DataSourceId(string value)
        {
            Component.DataSourceId = value;
            return this;
        }

        public PivotGridBuilder<T> Configurator(string value)
        {
            Component.Configurator = value;
            return this;
        }

        public PivotGridBuilder<T> AutoBind(bool value)
        {
            Component.AutoBind = value;
            return this;
        }

        public PivotGridBuilder<T> AutoBind()
        {
            return AutoBind(true);
        }

        public PivotGridBuilder<T> ColumnWidth(double value)
        {
            Component.ColumnWidth = value;
            return this;
        }

        public PivotGridBuilder<T> Height(string value)
        {
            Component.Height = value;
            return this;
        }

        public PivotGridBuilder<T> Filterable(bool value)
        {
            Component.Filterable = value;
            return this;
        }

        public PivotGridBuilder<T> Filterable()
        {
            return Filterable(true);
        }

        public PivotGridBuilder<T> Sortable(bool value)
        {
            Component.Sortable = value;
            return this;
        }

        public PivotGridBuilder<T> Sortable()
        {
            return Sortable(true);
        }

        public PivotGridBuilder<T> Reorderable(bool value)
        {
            Component.Reorderable = value;
            return this;
        }

        public PivotGridBuilder<T> Reorderable()
        {
            return Reorderable(true);
        }

        public PivotGridBuilder<T> Excel(Action<PivotGridExcelSettingsBuilder<T>> configurator)
        {
            configurator(new PivotGridExcelSettingsBuilder<T>(Component.Excel));
            return this;
        }

        public PivotGridBuilder<T> Pdf(Action<PivotGridPdfSettingsBuilder<T>> configurator)
        {
            // When the callback calls Margin, the PDF builder first copies the settings' PivotGrid
            // reference onto the margin settings, then runs the margin callback.
            configurator(new PivotGridPdfSettingsBuilder<T>(Component.Pdf));
            return this;
        }

        public PivotGridBuilder<T> Events(Action<PivotGridEventBuilder> configurator)
        {
            configurator(new PivotGridEventBuilder(Component.Events));
            return this;
        }
    }
}
