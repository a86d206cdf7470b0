/*
 * Fluent builder for the category axis of a stock chart navigator: its labels, line, major and
 * minor grid lines, major and minor ticks, and notes. Every method follows one pattern. It gives
 * the child settings object the axis settings' StockChart, calls the caller's action with a new
 * nested builder over that child, and returns this builder so calls chain. The action runs at once
 * and its builder is not kept, so all options must be set inside the action.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the category axis of a stock chart navigator.
    /// </summary>
    public class StockChartNavigatorCategoryAxisSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisSettingsBuilder(StockChartNavigatorCategoryAxisSettings<T> container)
        {
            Container = container;
        }

        protected StockChartNavigatorCategoryAxisSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisSettingsBuilder<T> Labels(Action<StockChartNavigatorCategoryAxisLabelsSettingsBuilder<T>> configurator)
        {
            // StockChart is assigned first so the labels settings point at the same chart as the
            // axis before the caller touches them. Swapping these two lines would run the action
            // before the child has the parent's chart.
            this.Container.Labels.StockChart = this.Container.StockChart;
            configurator(new StockChartNavigatorCategoryAxisLabelsSettingsBuilder<T>(this.Container.Labels));

            return this;
        }

        public StockChartNavigatorCategoryAxisSettingsBuilder<T> Line(Action<StockChartNavigatorCategoryAxisLineSettingsBuilder<T>> configurator)
        {
            this.Container.Line.StockChart = this.Container.StockChart;
            configurator(new StockChartNavigatorCategoryAxisLineSettingsBuilder<T>(this.Container.Line));

            return this;
        }

        public StockChartNavigatorCategoryAxisSettingsBuilder<T> MajorGridLines(Action<StockChartNavigatorCategoryAxisMajorGridLinesSettingsBuilder<T>> configurator)
        {
            this.Container.MajorGridLines.StockChart = this.Container.StockChart;
            configurator(new StockChartNavigatorCategoryAxisMajorGridLinesSettingsBuilder<T>(this.Container.MajorGridLines));

            return this;
        }

        /// <summary>
        /// Major and minor ticks, like major and minor grid lines, get separate settings and
        /// builders, so configuring one leaves the other unchanged.
        /// </summary>
        public StockChartNavigatorCategoryAxisSettingsBuilder<T> MajorTicks(Action<StockChartNavigatorCategoryAxisMajorTicksSettingsBuilder<T>> configurator)
        {
            this.Container.MajorTicks.StockChart = this.Container.StockChart;
            configurator(new StockChartNavigatorCategoryAxisMajorTicksSettingsBuilder<T>(this.Container.MajorTicks));

            return this;
        }

        public StockChartNavigatorCategoryAxisSettingsBuilder<T> MinorGridLines(Action<StockChartNavigatorCategoryAxisMinorGridLinesSettingsBuilder<T>> configurator)
        {
            this.Container.MinorGridLines.StockChart = this.Container.StockChart;
            configurator(new StockChartNavigatorCategoryAxisMinorGridLinesSettingsBuilder<T>(this.Container.MinorGridLines));

            return this;
        }

        public StockChartNavigatorCategoryAxisSettingsBuilder<T> MinorTicks(Action<StockChartNavigatorCategoryAxisMinorTicksSettingsBuilder<T>> configurator)
        {
            this.Container.MinorTicks.StockChart = this.Container.StockChart;
            configurator(new StockChartNavigatorCategoryAxisMinorTicksSettingsBuilder<T>(this.Container.MinorTicks));

            return this;
        }

        /// <summary>
        /// Notes is the deepest branch. Its builder repeats this hand-down for the notes' icon,
        /// label and line, so the chart reaches each level.
        /// </summary>
        public StockChartNavigatorCategoryAxisSettingsBuilder<T> Notes(Action<StockChartNavigatorCategoryAxisNotesSettingsBuilder<T>> configurator)
        {
            this.Container.Notes.StockChart = this.Container.StockChart;
            configurator(new StockChartNavigatorCategoryAxisNotesSettingsBuilder<T>(this.Container.Notes));

            return this;
        }
    }
}
