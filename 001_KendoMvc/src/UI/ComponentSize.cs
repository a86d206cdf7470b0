namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the size of a component.
    /// </summary>
    public enum ComponentSize
    {
        Small,
        Medium,
        Large,
        None
    }
}
