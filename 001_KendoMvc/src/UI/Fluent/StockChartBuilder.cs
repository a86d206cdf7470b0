/*
 * Configures a stock chart. Its own settings, the date field and the navigator, are written onto
 * the component. The general chart settings (data, series, axes, legend, title, tooltip, theme and
 * events) are passed on to a private ChartBuilder created over the same component. Every method
 * returns this builder, so the two kinds of setting can be mixed in one chain in any order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures a <see cref="StockChart{T}"/>: the chart options, its date field and its
    /// navigator.
    /// </summary>
    public class StockChartBuilder<T> : WidgetBuilderBase<StockChart<T>, StockChartBuilder<T>> where T : class
    {
        /// <summary>
        /// Created once in the constructor over the component this builder edits. All forwarded
        /// chart calls go through this one instance.
        /// </summary>
        private readonly ChartBuilder<T> chart;

        public StockChartBuilder(StockChart<T> component)
            : base(component)
        {
            chart = new ChartBuilder<T>(component);
        }

        public StockChartBuilder<T> DateField(string value)
        {
            Component.DateField = value;
            return this;
        }

        public StockChartBuilder<T> Navigator(Action<ChartNavigatorBuilder<T>> configurator)
        {
            // The navigator builder wraps the component's existing navigator object, so repeated
            // calls edit the same navigator and keep earlier values.
            configurator(new ChartNavigatorBuilder<T>(Component.Navigator));
            return this;
        }

        public StockChartBuilder<T> Data(IEnumerable<T> data)
        {
            // The typed data goes to the chart builder, not straight onto the component, unlike
            // DateField.
            chart.Data(data);
            return this;
        }

        public StockChartBuilder<T> Series(Action<ChartSeriesFactory<T>> configurator)
        {
            chart.Series(configurator);
            return this;
        }

        public StockChartBuilder<T> CategoryAxis(Action<ChartCategoryAxisBuilder<T>> configurator)
        {
            chart.CategoryAxis(configurator);
            return this;
        }

        public StockChartBuilder<T> ValueAxis(Action<ChartValueAxisBuilder<T>> configurator)
        {
            chart.ValueAxis(configurator);
            return this;
        }

        public StockChartBuilder<T> AxisDefaults(Action<ChartAxisDefaultsSettingsBuilder<T>> configurator)
        {
            chart.AxisDefaults(configurator);
            return this;
        }

        public StockChartBuilder<T> Legend(Action<ChartLegendSettingsBuilder<T>> configurator)
        {
            chart.Legend(configurator);
            return this;
        }

        public StockChartBuilder<T> Title(string text)
        {
            chart.Title(text);
            return this;
        }

        public StockChartBuilder<T> Tooltip(Action<ChartTooltipBuilder> configurator)
        {
            chart.Tooltip(configurator);
            return this;
        }

        public StockChartBuilder<T> Theme(string value)
        {
            chart.Theme(value);
            return this;
        }

        public StockChartBuilder<T> Events(Action<ChartEventBuilder> configurator)
        {
            chart.Events(configurator);
            return this;
        }
    }
}
