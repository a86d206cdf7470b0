#nullable enable
namespace Kendo.Mvc.UI;

using Kendo.Mvc.UI.Fluent;

/// <summary>
/// Defines the behavior of series with scatter error bars
/// </summary>
public interface IScatterErrorBarsSeries
{
    /// <summary>
    /// Gets or sets the configuration of the scatter chart error bars.
    /// </summary>
    ScatterErrorBars ErrorBars { get; set; }
}

/// <summary>
/// Defines the behavior of a scatter line series
/// </summary>
public interface IScatterLineSeries : IScatterSeries
{
    /// <summary>
    /// Gets or sets the width of the line series
    /// </summary>
    double? Width { get; set; }

    /// <summary>
    /// Gets or sets the dash type of the line series
    /// </summary>
    ChartDashType? DashType { get; set; }

    /// <summary>
    /// Gets or sets how the Chart will handle missing values.
    /// Available options: "interpolate", "gap", "zero".
    /// </summary>
    ChartScatterLineMissingValues? MissingValues { get; set; }
}
