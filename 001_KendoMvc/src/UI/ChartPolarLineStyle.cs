/*
 * Choice between the Normal and Smooth line styles of a polar line series.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartPolarLineStyle
    {
        Normal,
        Smooth
    }
}
