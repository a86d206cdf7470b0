namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the fill mode (border and background) of a button.
    /// </summary>
    public enum ButtonFillMode
    {
        Solid,
        Outline,
        Flat,
        Link,
        Clear,
        Gradient,
        None
    }
}
