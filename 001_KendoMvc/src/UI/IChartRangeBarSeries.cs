#nullable enable
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Describes the settings of a range bar series of the Kendo UI Chart.
    /// </summary>
    public interface IChartRangeBarSeries : IChartBarSeries
    {
        /// <summary>
        /// Gets or sets name of the data source field that contains the "from" value
        /// of the range series item.
        /// </summary>
        string FromField { get; set; }

        /// <summary>
        /// Gets or sets name of the data source field that contains the "to" value
        /// of the range series item.
        /// </summary>
        string ToField { get; set; }

        /// <summary>
        /// Gets or sets the configuration of the Rangebar series labels.
        /// </summary>
        ChartRangeBarLabels RangeBarLabel { get; set; }
    }
}
