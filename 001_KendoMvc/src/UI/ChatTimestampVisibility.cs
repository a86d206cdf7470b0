namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines when the Chat shows the message timestamps.
    /// </summary>
    public enum ChatTimestampVisibility
    {
        OnFocus,
        Hidden
    }
}
