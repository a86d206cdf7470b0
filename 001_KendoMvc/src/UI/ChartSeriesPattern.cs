/*
 * Named fill patterns a series can use, written out by ChartSeriesPatternExtensions.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartSeriesPattern
    {
        Crosshatch,
        DiagonalStripes,
        Dots,
        Grid,
        VerticalStripes
    }
}
