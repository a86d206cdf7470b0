/*
 * Names the three alignment values a chart legend can hold.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartLegendAlign
    {
        Start,
        Center,
        End
    }
}
