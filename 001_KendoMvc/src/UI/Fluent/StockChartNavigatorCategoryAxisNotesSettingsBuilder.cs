/*
 * Fluent builder for the notes of a stock chart navigator's category axis. Icon, Label and Line
 * each copy the notes settings' StockChart onto the matching child settings. Each then runs the
 * caller's action on a new builder that wraps that child, so the chart reference reaches every
 * nested level. Position is a plain setter, and every method returns the same builder so calls
 * chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the notes of the navigator category axis.
    /// </summary>
    public class StockChartNavigatorCategoryAxisNotesSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisNotesSettingsBuilder(StockChartNavigatorCategoryAxisNotesSettings<T> container)
        {
            Container = container;
        }

        protected StockChartNavigatorCategoryAxisNotesSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisNotesSettingsBuilder<T> Icon(Action<StockChartNavigatorCategoryAxisNotesIconSettingsBuilder<T>> configurator)
        {
            // Set the chart before the configurator runs, so the icon settings already point at
            // the same chart as the notes when the nested builder uses them.
            this.Container.Icon.StockChart = this.Container.StockChart;
            configurator(new StockChartNavigatorCategoryAxisNotesIconSettingsBuilder<T>(this.Container.Icon));

            return this;
        }

        public StockChartNavigatorCategoryAxisNotesSettingsBuilder<T> Label(Action<StockChartNavigatorCategoryAxisNotesLabelSettingsBuilder<T>> configurator)
        {
            this.Container.Label.StockChart = this.Container.StockChart;
            configurator(new StockChartNavigatorCategoryAxisNotesLabelSettingsBuilder<T>(this.Container.Label));

            return this;
        }

        public StockChartNavigatorCategoryAxisNotesSettingsBuilder<T> Line(Action<StockChartNavigatorCategoryAxisNotesLineSettingsBuilder<T>> configurator)
        {
            this.Container.Line.StockChart = this.Container.StockChart;
            configurator(new StockChartNavigatorCategoryAxisNotesLineSettingsBuilder<T>(this.Container.Line));

            return this;
        }

        /// <summary>
        /// The position string is stored unchanged, with no check against allowed values.
        /// </summary>
        public StockChartNavigatorCategoryAxisNotesSettingsBuilder<T> Position(string value)
        {
            this.Container.Position = value;

            return this;
        }
    }
}
