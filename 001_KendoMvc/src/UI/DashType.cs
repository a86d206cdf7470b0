namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the dash style of a line.
    /// </summary>
    public enum DashType
    {
        Solid,
        Dot,
        Dash,
        LongDash,
        DashDot,
        LongDashDot,
        LongDashDotDot,
        SmallDash,
        LargeDash
    }
}
