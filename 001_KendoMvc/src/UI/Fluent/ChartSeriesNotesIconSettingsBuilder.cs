/*
 * Fluent setup of a notes icon. Border wraps the container's Border object in a child builder and
 * runs the caller's delegate on it right away. It returns this so calls chain, and a null delegate
 * throws NullReferenceException.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the icon of the notes of a series.
    /// </summary>
    public class ChartSeriesNotesIconSettingsBuilder<T> where T : class
    {
        public ChartSeriesNotesIconSettingsBuilder(ChartSeriesNotesIconSettings<T> container)
        {
            Container = container;
        }

        protected ChartSeriesNotesIconSettings<T> Container { get; private set; }

        public ChartSeriesNotesIconSettingsBuilder<T> Border(Action<ChartSeriesNotesIconBorderSettingsBuilder<T>> configurator)
        {
            configurator(new ChartSeriesNotesIconBorderSettingsBuilder<T>(Container.Border));

            return this;
        }
    }
}
