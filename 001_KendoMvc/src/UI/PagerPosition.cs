/*
 * Where a pager sits; written to the client as "top", "bottom" or "both".
 */
namespace Kendo.Mvc.UI
{
    public enum PagerPosition
    {
        Top,
        Bottom,
        Both
    }
}
