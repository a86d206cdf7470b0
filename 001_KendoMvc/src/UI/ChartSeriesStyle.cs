/*
 * Named series drawing styles, with the same three members as ChartSeriesLineStyle.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartSeriesStyle
    {
        Normal,
        Smooth,
        Step
    }
}
