namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the position of a title.
    /// </summary>
    public enum TitlePosition
    {
        Top,
        Bottom
    }
}
