namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the orientation options.
    /// </summary>
    public enum Orientation
    {
        Vertical,
        Horizontal
    }
}
