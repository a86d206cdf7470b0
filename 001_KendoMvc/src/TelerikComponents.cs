namespace Kendo.Mvc
{
    /// <summary>
    /// The components that take their own icon overrides (the keys of the component icon
    /// overrides); the member name is the component name the icon builder is given.
    /// </summary>
    public enum TelerikComponents
    {
        Grid,
        TabStrip
    }
}
