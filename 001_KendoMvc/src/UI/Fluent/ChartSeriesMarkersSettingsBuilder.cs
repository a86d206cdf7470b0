/*
 * Fluent setup of a series' point markers. Each method builds a child builder over one nested part
 * of the held container: Border, From or To. It runs the caller's delegate on that builder at once
 * and returns this, so calls chain. A null delegate throws NullReferenceException before anything
 * is returned.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the point markers of a series.
    /// </summary>
    public class ChartSeriesMarkersSettingsBuilder<T> where T : class
    {
        public ChartSeriesMarkersSettingsBuilder(ChartSeriesMarkersSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// Set once by the constructor and read by every method to reach the nested parts.
        /// </summary>
        protected ChartSeriesMarkersSettings<T> Container { get; private set; }

        public ChartSeriesMarkersSettingsBuilder<T> Border(Action<ChartSeriesMarkersBorderSettingsBuilder<T>> configurator)
        {
            configurator(new ChartSeriesMarkersBorderSettingsBuilder<T>(Container.Border));

            return this;
        }

        public ChartSeriesMarkersSettingsBuilder<T> From(Action<ChartSeriesMarkersFromSettingsBuilder<T>> configurator)
        {
            configurator(new ChartSeriesMarkersFromSettingsBuilder<T>(Container.From));

            return this;
        }

        public ChartSeriesMarkersSettingsBuilder<T> To(Action<ChartSeriesMarkersToSettingsBuilder<T>> configurator)
        {
            configurator(new ChartSeriesMarkersToSettingsBuilder<T>(Container.To));

            return this;
        }
    }
}
