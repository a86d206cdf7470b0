namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the border radius of a component.
    /// </summary>
    public enum Rounded
    {
        Small,
        Medium,
        Large,
        Full,
        None
    }
}
