#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.UI.Fluent;

    /// <summary>
    /// Defines the behavior of radar line series
    /// </summary>
    public interface IChartRadarLineSeries :
        ILineSeries
    {
        /// <summary>
        /// Gets or sets the style of the radar line chart
        /// </summary>
        ChartRadarLineStyle Style { get; set; }
    }
}
