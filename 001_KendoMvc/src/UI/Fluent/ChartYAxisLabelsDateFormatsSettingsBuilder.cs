/*
 * Sets the date formats used for y-axis labels, with one string per time unit. Each setter writes
 * into the settings object given at construction and returns this builder for chaining, and the
 * last call for a unit wins.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the date formats of the labels of a chart y axis.
    /// </summary>
    public class ChartYAxisLabelsDateFormatsSettingsBuilder<T> where T : class
    {
        /// <summary>
        /// The container is stored without a check, so a null one fails only on the first setter
        /// call.
        /// </summary>
        public ChartYAxisLabelsDateFormatsSettingsBuilder(ChartYAxisLabelsDateFormatsSettings<T> container)
        {
            Container = container;
        }

        protected ChartYAxisLabelsDateFormatsSettings<T> Container { get; private set; }

        /// <summary>
        /// The string is stored exactly as passed, with no check that it is a valid format pattern,
        /// and a null value is accepted.
        /// </summary>
        public ChartYAxisLabelsDateFormatsSettingsBuilder<T> Days(string value)
        {
            Container.Days = value;
            return this;
        }

        public ChartYAxisLabelsDateFormatsSettingsBuilder<T> Hours(string value)
        {
            Container.Hours = value;
            return this;
        }

        public ChartYAxisLabelsDateFormatsSettingsBuilder<T> Months(string value)
        {
            Container.Months = value;
            return this;
        }

        public ChartYAxisLabelsDateFormatsSettingsBuilder<T> Weeks(string value)
        {
            Container.Weeks = value;
            return this;
        }

        public ChartYAxisLabelsDateFormatsSettingsBuilder<T> Years(string value)
        {
            Container.Years = value;
            return this;
        }
    }
}
