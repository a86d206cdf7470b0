namespace Kendo.Mvc.Infrastructure
{
    /// <summary>
    /// The kind of icons the widgets render.
    /// </summary>
    public enum IconType
    {
        Svg,
        Font
    }
}
