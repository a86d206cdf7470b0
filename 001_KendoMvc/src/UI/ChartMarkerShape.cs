/*
 * Names the six shapes a series point marker can take.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartMarkerShape
    {
        Square,
        Circle,
        Triangle,
        Cross,
        Rect,
        RoundedRect
    }
}
