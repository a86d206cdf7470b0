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
    }
}
