/*
 * Where a pinned row is placed: at the top or the bottom.
 */
namespace Kendo.Mvc.UI
{
    public enum GridPinRowLocation
    {
        Top,
        Bottom
    }
}
