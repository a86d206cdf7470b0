/*
 * Fluent settings for a chart legend's title: Border, Margin and Padding each wrap the matching
 * part of the held settings in a new sub-builder. Each one passes that sub-builder to the caller's
 * delegate and runs the delegate at once. It then returns the same builder so calls can be
 * chained.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the title of the chart legend.
    /// </summary>
    public class ChartLegendTitleSettingsBuilder<T> where T : class
    {
        public ChartLegendTitleSettingsBuilder(ChartLegendTitleSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// The settings object that every call reads from; only the constructor sets it.
        /// </summary>
        protected ChartLegendTitleSettings<T> Container { get; private set; }

        public ChartLegendTitleSettingsBuilder<T> Border(Action<ChartLegendTitleBorderSettingsBuilder<T>> configurator)
        {
            configurator(new ChartLegendTitleBorderSettingsBuilder<T>(Container.Border));

            return this;
        }

        public ChartLegendTitleSettingsBuilder<T> Margin(Action<ChartLegendTitleMarginSettingsBuilder<T>> configurator)
        {
            configurator(new ChartLegendTitleMarginSettingsBuilder<T>(Container.Margin));

            return this;
        }

        public ChartLegendTitleSettingsBuilder<T> Padding(Action<ChartLegendTitlePaddingSettingsBuilder<T>> configurator)
        {
            configurator(new ChartLegendTitlePaddingSettingsBuilder<T>(Container.Padding));

            return this;
        }
    }
}
