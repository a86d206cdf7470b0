namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the width modes of the Chat messages.
    /// </summary>
    public enum ChatMessageWidth
    {
        Standard,
        Full
    }
}
