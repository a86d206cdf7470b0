/*
 * Fluent builder that writes the icon options of a stock chart navigator's category-axis notes
 * into the settings object it wraps. Each setter assigns one property and returns the same
 * builder, so calls chain and a repeated call keeps only the last value. Border is the one nested
 * step: it gives the border settings the container's StockChart, then hands the caller a border
 * builder over them.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the icon of the navigator category axis notes.
    /// </summary>
    public class StockChartNavigatorCategoryAxisNotesIconSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisNotesIconSettingsBuilder(StockChartNavigatorCategoryAxisNotesIconSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// The settings object every setter writes into. Only the constructor sets it, so the
        /// builder never switches to another target.
        /// </summary>
        protected StockChartNavigatorCategoryAxisNotesIconSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisNotesIconSettingsBuilder<T> Background(string value)
        {
            this.Container.Background = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisNotesIconSettingsBuilder<T> Border(Action<StockChartNavigatorCategoryAxisNotesIconBorderSettingsBuilder<T>> configurator)
        {
            // Copy the chart reference down first, so the border settings point at the same
            // StockChart as the icon settings when the caller's action runs.
            this.Container.Border.StockChart = this.Container.StockChart;
            configurator(new StockChartNavigatorCategoryAxisNotesIconBorderSettingsBuilder<T>(this.Container.Border));

            return this;
        }

        public StockChartNavigatorCategoryAxisNotesIconSettingsBuilder<T> Size(double value)
        {
            this.Container.Size = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisNotesIconSettingsBuilder<T> Type(string value)
        {
            this.Container.Type = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisNotesIconSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }
    }
}
