/*
 * Named alignment choices for the labels of a chart series.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartSeriesLabelsAlign
    {
        Center,
        Circle,
        Column,
        Left,
        Right
    }
}
