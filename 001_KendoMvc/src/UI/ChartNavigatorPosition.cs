/*
 * Names the two navigator positions, top and bottom.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartNavigatorPosition
    {
        Top,
        Bottom
    }
}
