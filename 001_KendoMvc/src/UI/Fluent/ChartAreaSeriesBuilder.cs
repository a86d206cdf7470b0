using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// The builder used to appoint properties to a series instance.
    /// </summary>
    public class ChartAreaSeriesBuilder<T> : ChartAreaSeriesBuilderBase<IChartAreaSeries, ChartAreaSeriesBuilder<T>>
        where T : class
    {
        public ChartAreaSeriesBuilder(IChartAreaSeries series)
            : base(series)
        {
        }

        /// <summary>
        /// Configures the series line.
        /// </summary>
        /// <param name="width">The width of the line stroke.</param>
        /// <param name="color">The color of the line stroke.</param>
        /// <param name="dashType">The line style.</param>
        public ChartAreaSeriesBuilder<T> Line(int width, string color, ChartDashType dashType, ChartAreaStyle style)
        {
            // All four line properties are overwritten together, including style, which the param
            // list does not describe.
            Series.Line.Width = width;
            Series.Line.Color = color;
            Series.Line.DashType = dashType;
            Series.Line.Style = style;

            return this;
        }

        /// <summary>
        /// Configures the line.
        /// </summary>
        /// <param name="configurator">The configurator.</param>
        public ChartAreaSeriesBuilder<T> Line(Action<ChartAreaLineBuilder> configurator)
        {
            // The line builder edits the series' existing Line object in place.
            configurator(new ChartAreaLineBuilder(Series.Line));

            return this;
        }

        /// <summary>
        /// Configures the y error bars.
        /// </summary>
        /// <param name="configurator">The configurator.</param>
        public ChartAreaSeriesBuilder<T> ErrorBars(Action<CategoricalErrorBarsBuilder> configurator)
        {
            // The error bar builder edits the series' existing ErrorBars object, so unset values
            // are kept.
            configurator(new CategoricalErrorBarsBuilder(Series.ErrorBars));

            return this;
        }
    }
}
