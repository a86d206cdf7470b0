/*
 * Names the five legend placements, including a custom one.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartLegendPosition
    {
        Top,
        Bottom,
        Left,
        Right,
        Custom
    }
}
