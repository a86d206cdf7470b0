#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.UI.Fluent;

    /// <summary>
    /// Defines the behavior of a scatter line series
    /// </summary>
    public interface IChartScatterLineSeries :
        IScatterLineSeries,
        IScatterErrorBarsSeries
    {
        /// <summary>
        /// Gets or sets the chart scatter line series style (straight, smooth)
        /// </summary>
        ChartScatterLineStyle Style { get; set; }
    }
}
