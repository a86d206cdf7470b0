/*
 * Sets the date format strings used by the navigator category axis labels, one per time unit. Each
 * method writes one string onto the shared settings object and returns the builder, so the units
 * can be set in any order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the date formats of the navigator category axis labels.
    /// </summary>
    public class StockChartNavigatorCategoryAxisLabelsDateFormatsSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisLabelsDateFormatsSettingsBuilder(StockChartNavigatorCategoryAxisLabelsDateFormatsSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// The settings object is set once in the constructor and cannot be reassigned later.
        /// Subclasses can read it.
        /// </summary>
        protected StockChartNavigatorCategoryAxisLabelsDateFormatsSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisLabelsDateFormatsSettingsBuilder<T> Days(string value)
        {
            // Format strings are stored as given, with no checking, and null is accepted.
            this.Container.Days = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisLabelsDateFormatsSettingsBuilder<T> Hours(string value)
        {
            this.Container.Hours = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisLabelsDateFormatsSettingsBuilder<T> Months(string value)
        {
            this.Container.Months = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisLabelsDateFormatsSettingsBuilder<T> Weeks(string value)
        {
            this.Container.Weeks = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisLabelsDateFormatsSettingsBuilder<T> Years(string value)
        {
            this.Container.Years = value;

            return this;
        }
    }
}
