namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the scroll modes of the Chat message list.
    /// </summary>
    public enum ChatScrollMode
    {
        Scrollable,
        Endless
    }
}
