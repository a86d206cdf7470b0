/*
 * Values for ChartPyramidLabels.Align: Center, Left or Right.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartPyramidLabelsAlign
    {
        Center,
        Left,
        Right
    }
}
