namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines how the tools that do not fit are shown.
    /// </summary>
    public enum ToolBarOverflowMode
    {
        Menu,
        Scroll,
        Section,
        None
    }
}
