namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the adaptive rendering of a component.
    /// </summary>
    public enum AdaptiveMode
    {
        None,
        Auto
    }
}
