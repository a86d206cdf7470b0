/*
 * Three values, Both, Left and Right, numbered 0 through 2.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartZoomDirection
    {
        Both,
        Left,
        Right
    }
}
