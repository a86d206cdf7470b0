#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.UI.Fluent;

    /// <summary>
    /// Represents the settings of a polar area series of the Kendo UI Chart.
    /// </summary>
    public interface IChartPolarAreaSeries :
        IScatterSeries
    {
        /// <summary>
        /// Gets or sets the line configuration.
        /// </summary>
        ChartPolarAreaLine Line { get; set; }
    }
}
