/*
 * Stores one date format string for each time unit (days, hours, months, weeks, years) used by
 * category axis range labels in the settings object it wraps; each setter returns the builder, so
 * units can be chained.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the date formats of the category axis range labels.
    /// </summary>
    public class ChartCategoryAxisRangeLabelsDateFormatsSettingsBuilder<T>
        where T : class
    {
        public ChartCategoryAxisRangeLabelsDateFormatsSettingsBuilder(ChartCategoryAxisRangeLabelsDateFormatsSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// Set once in the constructor; the range labels builder has already copied its Chart
        /// reference onto it.
        /// </summary>
        protected ChartCategoryAxisRangeLabelsDateFormatsSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// The string is stored as given, with no parsing or check here; the same holds for the
        /// other units.
        /// </summary>
        public ChartCategoryAxisRangeLabelsDateFormatsSettingsBuilder<T> Days(string value)
        {
            this.Container.Days = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsDateFormatsSettingsBuilder<T> Hours(string value)
        {
            this.Container.Hours = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsDateFormatsSettingsBuilder<T> Months(string value)
        {
            this.Container.Months = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsDateFormatsSettingsBuilder<T> Weeks(string value)
        {
            this.Container.Weeks = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsDateFormatsSettingsBuilder<T> Years(string value)
        {
            this.Container.Years = value;

            return this;
        }
    }
}
