/*
 * Named choices for laying a series out horizontally or vertically.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartSeriesOrientation
    {
        Horizontal,
        Vertical
    }
}
