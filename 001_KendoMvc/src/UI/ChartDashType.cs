/*
 * Names the seven dash styles that borders and lines in the chart can use.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartDashType
    {
        Dash,
        DashDot,
        Dot,
        LongDash,
        LongDashDot,
        LongDashDotDot,
        Solid
    }
}
