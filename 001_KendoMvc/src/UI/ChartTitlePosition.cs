/*
 * Two values, Top (0) and Bottom (1), numbered by declaration order.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartTitlePosition
    {
        Top,
        Bottom
    }
}
