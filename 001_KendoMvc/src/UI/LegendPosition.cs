namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the legend position options.
    /// </summary>
    public enum LegendPosition
    {
        Top,
        Bottom,
        Left,
        Right,
        Custom
    }
}
