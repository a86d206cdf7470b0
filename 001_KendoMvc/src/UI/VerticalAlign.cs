namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the vertical alignment of the items of a layout.
    /// </summary>
    public enum VerticalAlign
    {
        Top,
        Center,
        Bottom,
        Stretch
    }
}
