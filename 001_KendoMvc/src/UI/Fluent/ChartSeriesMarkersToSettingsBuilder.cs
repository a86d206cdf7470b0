/*
 * Fluent setup of the "to" markers. Border wraps the container's own Border object in a child
 * builder and runs the caller's delegate on it before returning. It returns this for chaining, and
 * a null delegate throws NullReferenceException.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the "to" point markers of a range series.
    /// </summary>
    public class ChartSeriesMarkersToSettingsBuilder<T> where T : class
    {
        public ChartSeriesMarkersToSettingsBuilder(ChartSeriesMarkersToSettings<T> container)
        {
            Container = container;
        }

        protected ChartSeriesMarkersToSettings<T> Container { get; private set; }

        public ChartSeriesMarkersToSettingsBuilder<T> Border(Action<ChartSeriesMarkersToBorderSettingsBuilder<T>> configurator)
        {
            configurator(new ChartSeriesMarkersToBorderSettingsBuilder<T>(Container.Border));

            return this;
        }
    }
}
