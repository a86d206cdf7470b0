/*
 * Named choices for how a series line is drawn between points.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartSeriesLineStyle
    {
        Normal,
        Smooth,
        Step
    }
}
