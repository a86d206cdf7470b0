namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The dash pattern of a diagram line.
    /// </summary>
    public enum DiagramDashType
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
