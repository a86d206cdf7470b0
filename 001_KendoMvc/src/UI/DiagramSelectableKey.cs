namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The key held to add to the selection.
    /// </summary>
    public enum DiagramSelectableKey
    {
        None,
        Ctrl,
        Shift,
        Alt
    }
}
