/*
 * Names the five values an axis title position can hold.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartAxisTitlePosition
    {
        Top,
        Bottom,
        Left,
        Right,
        Center
    }
}
