#nullable enable
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the configuration of a chart trendline
    /// </summary>
    public interface IChartTrendlineSeries : IChartSeries
    {
        /// <summary>
        /// Determines the trendline type.
        /// Available options:
        /// linear | exponential | logarithmic | power
        /// </summary>
        ChartTrendline Type { get; set; }

        /// <summary>
        /// Sets the name of the data source binding field.
        /// </summary>
        string For { get; set; }

        /// <summary>
        /// Determines the dash type of the trendline.
        /// Available options:
        /// dot | dash | longDash | dashDot | longDashDot | longDashDotDot 
        /// None is also valid but no dashes will be visible in that case.
        /// </summary>
        ChartDashType? DashType { get; set; }

        /// <summary>
        /// Gets the configuration of the trendline labels.
        /// </summary>
        ChartPointLabels Labels { get; }

        /// <summary>
        /// Determines the marker configuration.
        /// </summary>
        ChartMarkers Markers { get; set; }

        /// <summary>
        /// Determines the trendline width in pixels.
        /// </summary>
        double? Width { get; set; }

        /// <summary>
        /// Default: null
        /// The trendline configuration.
        /// </summary>
        ChartSeriesTrendlineSettings Trendline { get; set; }
    }
}
