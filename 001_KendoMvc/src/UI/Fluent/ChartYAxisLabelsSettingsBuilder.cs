/*
 * Configures the labels of a chart y axis. Format is written directly, while Border and
 * DateFormats pass the existing nested settings objects to child builders that a caller-supplied
 * action edits in place. Before each child builder is created, the parent's Chart reference is
 * copied onto the nested settings.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the labels of a chart y axis.
    /// </summary>
    public class ChartYAxisLabelsSettingsBuilder<T> where T : class
    {
        public ChartYAxisLabelsSettingsBuilder(ChartYAxisLabelsSettings<T> container)
        {
            Container = container;
        }

        protected ChartYAxisLabelsSettings<T> Container { get; private set; }

        public ChartYAxisLabelsSettingsBuilder<T> Format(string value)
        {
            Container.Format = value;
            return this;
        }

        public ChartYAxisLabelsSettingsBuilder<T> Border(Action<ChartYAxisLabelsBorderSettingsBuilder<T>> configurator)
        {
            // The Chart reference is copied on every call and before the configurator runs, so the
            // border settings refer to the same chart as the label settings while they are being
            // edited.
            Container.Border.Chart = Container.Chart;
            configurator(new ChartYAxisLabelsBorderSettingsBuilder<T>(Container.Border));
            return this;
        }

        public ChartYAxisLabelsSettingsBuilder<T> DateFormats(Action<ChartYAxisLabelsDateFormatsSettingsBuilder<T>> configurator)
        {
            // The same Chart copy as in Border is made here, so the date format settings share the
            // labels' chart before the configurator touches them.
            Container.DateFormats.Chart = Container.Chart;
            configurator(new ChartYAxisLabelsDateFormatsSettingsBuilder<T>(Container.DateFormats));
            return this;
        }
    }
}
