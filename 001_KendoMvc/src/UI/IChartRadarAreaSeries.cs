#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.UI.Fluent;

    /// <summary>
    /// Represents the settings of a radar area series of the Kendo UI Chart.
    /// </summary>
    public interface IChartRadarAreaSeries :
        IAreaSeries
    {
        /// <summary>
        /// Gets or sets the line configuration.
        /// </summary>
        ChartRadarAreaLine Line { get; set; }
    }
}
