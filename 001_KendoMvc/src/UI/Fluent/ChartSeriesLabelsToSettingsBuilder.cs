/*
 * Fluent settings for a range series' to labels: Border, Margin and Padding each wrap the matching
 * part of the held settings in a sub-builder. Each one passes that sub-builder to the caller's
 * delegate and runs it before returning, then returns this builder so calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the "to" labels of a range series.
    /// </summary>
    public class ChartSeriesLabelsToSettingsBuilder
    {
        public ChartSeriesLabelsToSettingsBuilder(ChartSeriesLabelsToSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Only the constructor sets this, so every call configures the same settings object.
        /// </summary>
        protected ChartSeriesLabelsToSettings Container { get; private set; }

        public ChartSeriesLabelsToSettingsBuilder Border(Action<ChartSeriesLabelsToBorderSettingsBuilder> configurator)
        {
            configurator(new ChartSeriesLabelsToBorderSettingsBuilder(Container.Border));

            return this;
        }

        public ChartSeriesLabelsToSettingsBuilder Margin(Action<ChartSeriesLabelsToMarginSettingsBuilder> configurator)
        {
            configurator(new ChartSeriesLabelsToMarginSettingsBuilder(Container.Margin));

            return this;
        }

        public ChartSeriesLabelsToSettingsBuilder Padding(Action<ChartSeriesLabelsToPaddingSettingsBuilder> configurator)
        {
            configurator(new ChartSeriesLabelsToPaddingSettingsBuilder(Container.Padding));

            return this;
        }
    }
}
