/*
 * Fluent entry to a series' label settings: To wraps the labels' To settings in a builder and
 * hands it to the caller's delegate. It runs the delegate at once and returns this builder for
 * chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the labels of a series.
    /// </summary>
    public class ChartSeriesLabelsSettingsBuilder
    {
        public ChartSeriesLabelsSettingsBuilder(ChartSeriesLabelsSettings container)
        {
            Container = container;
        }

        protected ChartSeriesLabelsSettings Container { get; private set; }

        public ChartSeriesLabelsSettingsBuilder To(Action<ChartSeriesLabelsToSettingsBuilder> configurator)
        {
            configurator(new ChartSeriesLabelsToSettingsBuilder(Container.To));

            return this;
        }
    }
}
