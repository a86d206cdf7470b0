namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the suggestions layout mode options.
    /// </summary>
    public enum SuggestionsLayoutMode
    {
        Scroll,
        Wrap,
        Scrollbuttons
    }
}
