/*
 * Names the two legend orientations, horizontal and vertical.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartLegendOrientation
    {
        Horizontal,
        Vertical
    }
}
