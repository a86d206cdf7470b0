namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the rendering mode of a graphic.
    /// </summary>
    public enum RenderingMode
    {
        Svg,
        Canvas
    }
}
