/*
 * Configures the labels of the navigator category axis by handing their date formats, margin and
 * padding to nested builders. Before each nested builder runs, the child settings get the
 * StockChart reference held by the labels settings, so the child is tied to the same chart during
 * configuration.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the labels of the navigator category axis.
    /// </summary>
    public class StockChartNavigatorCategoryAxisLabelsSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisLabelsSettingsBuilder(StockChartNavigatorCategoryAxisLabelsSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// The labels settings object that every nested configuration reads its children and
        /// StockChart reference from.
        /// </summary>
        protected StockChartNavigatorCategoryAxisLabelsSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisLabelsSettingsBuilder<T> DateFormats(Action<StockChartNavigatorCategoryAxisLabelsDateFormatsSettingsBuilder<T>> configurator)
        {
            // The StockChart reference is copied into the child before the callback runs, so the
            // child already holds it while being configured. The copy is made again on each call.
            this.Container.DateFormats.StockChart = this.Container.StockChart;
            configurator(new StockChartNavigatorCategoryAxisLabelsDateFormatsSettingsBuilder<T>(this.Container.DateFormats));

            return this;
        }

        public StockChartNavigatorCategoryAxisLabelsSettingsBuilder<T> Margin(Action<StockChartNavigatorCategoryAxisLabelsMarginSettingsBuilder<T>> configurator)
        {
            // The same copy-then-configure order as DateFormats, here for the margin object.
            this.Container.Margin.StockChart = this.Container.StockChart;
            configurator(new StockChartNavigatorCategoryAxisLabelsMarginSettingsBuilder<T>(this.Container.Margin));

            return this;
        }

        public StockChartNavigatorCategoryAxisLabelsSettingsBuilder<T> Padding(Action<StockChartNavigatorCategoryAxisLabelsPaddingSettingsBuilder<T>> configurator)
        {
            // The same order again, here for the padding object.
            this.Container.Padding.StockChart = this.Container.StockChart;
            configurator(new StockChartNavigatorCategoryAxisLabelsPaddingSettingsBuilder<T>(this.Container.Padding));

            return this;
        }
    }
}
