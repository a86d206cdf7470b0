namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines what a click on a Chat suggestion does.
    /// </summary>
    public enum ChatSuggestionsBehavior
    {
        Send,
        Insert
    }
}
