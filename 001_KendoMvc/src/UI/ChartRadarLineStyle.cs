/*
 * Choice between the Normal and Smooth styles of a radar line series.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartRadarLineStyle
    {
        Normal,
        Smooth
    }
}
