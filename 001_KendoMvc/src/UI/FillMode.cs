namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the fill mode (border and background) of a component.
    /// </summary>
    public enum FillMode
    {
        Solid,
        Outline,
        Flat,
        Link,
        None
    }
}
