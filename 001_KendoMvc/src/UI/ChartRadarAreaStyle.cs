/*
 * Choice between the Normal and Smooth styles of a radar area series.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartRadarAreaStyle
    {
        Normal,
        Smooth
    }
}
