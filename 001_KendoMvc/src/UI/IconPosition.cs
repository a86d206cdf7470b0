namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the icon position options.
    /// </summary>
    public enum IconPosition
    {
        Before,
        After
    }
}
