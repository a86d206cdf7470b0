#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.UI.Fluent;

    /// <summary>
    /// Defines the behavior of polar line series
    /// </summary>
    public interface IChartPolarLineSeries :
        IScatterLineSeries
    {
        /// <summary>
        /// Gets or sets the style of the polar line chart
        /// </summary>
        ChartPolarLineStyle Style { get; set; }
    }
}
