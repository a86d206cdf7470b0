/*
 * Fluent settings for a range series' from markers: Border wraps the markers' border settings in a
 * sub-builder. It runs the caller's delegate on it at once and returns this builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the "from" point markers of a range series.
    /// </summary>
    public class ChartSeriesMarkersFromSettingsBuilder<T> where T : class
    {
        public ChartSeriesMarkersFromSettingsBuilder(ChartSeriesMarkersFromSettings<T> container)
        {
            Container = container;
        }

        protected ChartSeriesMarkersFromSettings<T> Container { get; private set; }

        public ChartSeriesMarkersFromSettingsBuilder<T> Border(Action<ChartSeriesMarkersFromBorderSettingsBuilder<T>> configurator)
        {
            configurator(new ChartSeriesMarkersFromBorderSettingsBuilder<T>(Container.Border));

            return this;
        }
    }
}
