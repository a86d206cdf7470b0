/*
 * Fluent setup of series notes. Icon wraps the container's Icon object in the icon builder, runs
 * the caller's delegate on it at once and returns this. Through that icon builder the delegate can
 * go on to reach the icon's border.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the notes of a series.
    /// </summary>
    public class ChartSeriesNotesSettingsBuilder<T> where T : class
    {
        public ChartSeriesNotesSettingsBuilder(ChartSeriesNotesSettings<T> container)
        {
            Container = container;
        }

        protected ChartSeriesNotesSettings<T> Container { get; private set; }

        public ChartSeriesNotesSettingsBuilder<T> Icon(Action<ChartSeriesNotesIconSettingsBuilder<T>> configurator)
        {
            configurator(new ChartSeriesNotesIconSettingsBuilder<T>(Container.Icon));

            return this;
        }
    }
}
