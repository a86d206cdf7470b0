namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the from and to labels and markers of a range area series; its other options
    /// are set on Series.
    /// </summary>
    public class ChartRangeAreaSeriesBuilder<T> : IHideObjectMembers where T : class
    {
        public ChartRangeAreaSeriesBuilder(IChartRangeAreaSeries series)
        {
            Series = series;
        }

        public IChartRangeAreaSeries Series { get; private set; }

        /// <summary>
        /// Configures the labels of the series.
        /// </summary>
        public ChartRangeAreaSeriesBuilder<T> Labels(Action<ChartRangeAreaLabelsBuilder> configurator)
        {
            configurator(new ChartRangeAreaLabelsBuilder(Series.Labels));

            return this;
        }

        /// <summary>
        /// Configures the markers of the series.
        /// </summary>
        public ChartRangeAreaSeriesBuilder<T> Markers(Action<ChartRangeAreaMarkersBuilder> configurator)
        {
            configurator(new ChartRangeAreaMarkersBuilder(Series.Markers));

            return this;
        }
    }
}
