namespace Kendo.Mvc
{
    /// <summary>
    /// Which kind of icons the icon builder renders for icon names: SVG icons or font icons.
    /// </summary>
    public enum IconType
    {
        Svg,
        Font
    }
}
