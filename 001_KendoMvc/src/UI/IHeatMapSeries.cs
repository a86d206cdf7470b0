#nullable enable
using Kendo.Mvc.UI.Fluent;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Describes the settings of a heat map series of the Kendo UI Chart.
    /// </summary>
    public interface IHeatMapSeries
        : IChartSeries
    {
        /// <summary>
        /// The data bound item.
        /// </summary>
        IEnumerable Data { get; set; }

        /// <summary>
        /// Gets or sets the field name of the data-bound item which specifies the x-axis data.
        /// </summary>
        string? xField { get; set; }

        /// <summary>
        /// Gets or sets the field name of the data-bound item which specifies the y-axis data.
        /// </summary>
        string? yField { get; set; }

        /// <summary>
        /// Gets or sets the field name of the data-bound item which specifies the heat map values.
        /// </summary>
        string? Field { get; set; }

        /// <summary>
        /// Gets the configuration of the series markers.
        /// </summary>
        ChartMarkers Markers { get; set; }

        /// <summary>
        /// Gets the configuration of the series labels.
        /// </summary>
        ChartHeatMapLabels Labels { get; set; }

        /// <summary>
        /// Gets or sets the field name value to use for each color in the series.
        /// </summary>
        string? PatternField { get; set; }

        /// <summary>
        /// Gets or sets the pattern of the cells.
        /// </summary>
        ChartSeriesPatternSettings Pattern { get; set; }
    }
}
