/*
 * Aggregates for ChartSeries.Aggregate, written through its Serialize extension.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartSeriesAggregate
    {
        Avg,
        Count,
        First,
        Max,
        Min,
        Sum,
        SumOrNull
    }
}
