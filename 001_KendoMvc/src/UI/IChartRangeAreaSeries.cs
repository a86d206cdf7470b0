#nullable enable
using System.Collections;
using System.Collections.Generic;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Describes the settings of a range area series of the Kendo UI Chart.
    /// </summary>
    public interface IChartRangeAreaSeries : IChartSeries
    {
        /// <summary>
        /// Gets or sets the data-member that provides the "from" value of the range series item.
        /// </summary>
        string FromMember { get; set; }

        /// <summary>
        /// Gets or sets the data-member that provides the "to" value of the range series item.
        /// </summary>
        string ToMember { get; set; }

        /// <summary>
        /// Gets or sets the field name for the Category/X-Axis values.
        /// </summary>
        string CategoryMember { get; set; }

        /// <summary>
        /// Gets or sets the field name for the Category/X-Axis per-point coloring data.
        /// </summary>
        /// <remarks>
        /// Will color the areas with the specified color in the current series only.
        /// For palette based coloring use the Series.PatternField method.
        /// </remarks>
        string ColorMember { get; set; }

        /// <summary>
        /// Gets or sets the data-bound item.
        /// </summary>
        IEnumerable Data { get; set; }

        /// <summary>
        /// Gets or sets the line configuration of the range area series.
        /// </summary>
        ChartAreaLine Line { get; set; }

        /// <summary>
        /// Gets or sets the name of the aggregate function applied to the values.
        /// </summary>
        ChartSeriesAggregate? Aggregate { get; set; }

        /// <summary>
        /// Gets the configuration of the range area series labels.
        /// </summary>
        ChartRangeAreaLabels Labels { get; }

#nullable disable
        /// <summary>
        /// Gets or sets the marker configuration of the range area series.
        /// </summary>
        ChartRangeAreaMarkers Markers { get; set; }

#nullable enable
        /// <summary>
        /// Gets or sets the how the Chart will handle missing values. Available options: "interpolate", "gap", "zero".
        /// </summary>
        ChartAreaMissingValues? MissingValues { get; set; }

        /// <summary>
        /// Gets or sets the chart series Orientation.
        /// Available options:
        /// vertical | horizontal.
        /// Default: vertical.
        /// </summary>
        ChartSeriesOrientation Orientation { get; set; }
    }
}
