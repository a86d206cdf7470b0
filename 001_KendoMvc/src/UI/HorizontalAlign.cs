namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the horizontal alignment of the items of a layout.
    /// </summary>
    public enum HorizontalAlign
    {
        Left,
        Center,
        Right,
        Stretch
    }
}
