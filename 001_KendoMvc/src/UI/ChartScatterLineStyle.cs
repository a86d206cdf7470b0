/*
 * Choice between the Normal and Smooth styles of a scatter line series.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartScatterLineStyle
    {
        Normal,
        Smooth
    }
}
