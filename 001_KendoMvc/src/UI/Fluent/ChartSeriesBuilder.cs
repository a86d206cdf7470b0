namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections;

    /// <summary>
    /// Configures one series of a chart.
    /// </summary>
    public class ChartSeriesBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartSeries<T> series;

        public ChartSeriesBuilder(ChartSeries<T> series)
        {
            this.series = series;
        }

        public ChartSeriesBuilder<T> Name(string value)
        {
            series.Name = value;
            return this;
        }

        public ChartSeriesBuilder<T> Color(string value)
        {
            series.Color = value;
            return this;
        }

        public ChartSeriesBuilder<T> Opacity(double value)
        {
            series.Opacity = value;
            return this;
        }

        public ChartSeriesBuilder<T> Axis(string value)
        {
            series.Axis = value;
            return this;
        }

        public ChartSeriesBuilder<T> Stack(bool value)
        {
            series.Stack = value;
            return this;
        }

        public ChartSeriesBuilder<T> Style(ChartSeriesStyle value)
        {
            series.Style = value;
            return this;
        }

        public ChartSeriesBuilder<T> Width(double value)
        {
            series.Width = value;
            return this;
        }

        public ChartSeriesBuilder<T> DashType(ChartDashType value)
        {
            series.DashType = value;
            return this;
        }

        public ChartSeriesBuilder<T> Aggregate(ChartSeriesAggregate value)
        {
            series.Aggregate = value;
            return this;
        }

        public ChartSeriesBuilder<T> Visible(bool value)
        {
            series.Visible = value;
            return this;
        }

        public ChartSeriesBuilder<T> Connectors(Action<ChartPieConnectorsBuilder> configurator)
        {
            configurator(new ChartPieConnectorsBuilder(series.Connectors));
            return this;
        }

        /// <summary>
        /// How the series looks while a point is highlighted: color, opacity and border.
        /// </summary>
        public ChartSeriesBuilder<T> Highlight(Action<ChartPieSeriesHighlightBuilder> configurator)
        {
            configurator(new ChartPieSeriesHighlightBuilder(series.Highlight));
            return this;
        }

        /// <summary>
        /// The highlight line of open-high-low-close series.
        /// </summary>
        public ChartSeriesBuilder<T> HighlightLine(Action<ChartOHLCSeriesHighlightBuilder> configurator)
        {
            configurator(new ChartOHLCSeriesHighlightBuilder(series.Highlight));
            return this;
        }

        public ChartSeriesBuilder<T> ErrorBars(Action<CategoricalErrorBarsBuilder> configurator)
        {
            configurator(new CategoricalErrorBarsBuilder(series.ErrorBars));
            return this;
        }

        /// <summary>
        /// How the point with the keyboard focus is outlined.
        /// </summary>
        public ChartSeriesBuilder<T> FocusHighlight(Action<ChartSeriesFocusHighlightSettingsBuilder> configurator)
        {
            configurator(new ChartSeriesFocusHighlightSettingsBuilder(series.FocusHighlight));
            return this;
        }

        /// <summary>
        /// How the series is drawn in the legend.
        /// </summary>
        public ChartSeriesBuilder<T> LegendItem(Action<ChartSeriesLegendItemSettingsBuilder> configurator)
        {
            configurator(new ChartSeriesLegendItemSettingsBuilder(series.LegendItem));
            return this;
        }

        public ChartSeriesBuilder<T> Line(Action<ChartSeriesLineSettingsBuilder<T>> configurator)
        {
            configurator(new ChartSeriesLineSettingsBuilder<T>(series.Line));
            return this;
        }

        public ChartSeriesBuilder<T> Margin(Action<ChartSeriesMarginSettingsBuilder<T>> configurator)
        {
            configurator(new ChartSeriesMarginSettingsBuilder<T>(series.Margin));
            return this;
        }

        /// <summary>
        /// The mean line of a box plot series.
        /// </summary>
        public ChartSeriesBuilder<T> Mean(Action<ChartSeriesMeanSettingsBuilder<T>> configurator)
        {
            configurator(new ChartSeriesMeanSettingsBuilder<T>(series.Mean));
            return this;
        }

        /// <summary>
        /// The median line of a box plot series.
        /// </summary>
        public ChartSeriesBuilder<T> Median(Action<ChartSeriesMedianSettingsBuilder<T>> configurator)
        {
            configurator(new ChartSeriesMedianSettingsBuilder<T>(series.Median));
            return this;
        }

        /// <summary>
        /// How the negative values of a bubble series are shown.
        /// </summary>
        public ChartSeriesBuilder<T> NegativeValues(Action<ChartSeriesNegativeValuesSettingsBuilder<T>> configurator)
        {
            configurator(new ChartSeriesNegativeValuesSettingsBuilder<T>(series.NegativeValues));
            return this;
        }

        /// <summary>
        /// The whiskers of a box plot series.
        /// </summary>
        public ChartSeriesBuilder<T> Whiskers(Action<ChartSeriesWhiskersSettingsBuilder> configurator)
        {
            configurator(new ChartSeriesWhiskersSettingsBuilder(series.Whiskers));
            return this;
        }

        /// <summary>
        /// The order, period and forecast of a trendline series.
        /// </summary>
        public ChartSeriesBuilder<T> Trendline(Action<ChartSeriesTrendlineSettingsBuilder> configurator)
        {
            configurator(new ChartSeriesTrendlineSettingsBuilder(series.Trendline));
            return this;
        }

        /// <summary>
        /// The labels of the series points.
        /// </summary>
        public ChartSeriesBuilder<T> Labels(Action<ChartSeriesLabelsSettingsBuilder> configurator)
        {
            configurator(new ChartSeriesLabelsSettingsBuilder(series.Labels));
            return this;
        }

        /// <summary>
        /// The markers of the series points.
        /// </summary>
        public ChartSeriesBuilder<T> Markers(Action<ChartSeriesMarkersSettingsBuilder<T>> configurator)
        {
            configurator(new ChartSeriesMarkersSettingsBuilder<T>(series.Markers));
            return this;
        }

        /// <summary>
        /// The notes of the series points.
        /// </summary>
        public ChartSeriesBuilder<T> Notes(Action<ChartSeriesNotesSettingsBuilder<T>> configurator)
        {
            configurator(new ChartSeriesNotesSettingsBuilder<T>(series.Notes));
            return this;
        }
    }
}
