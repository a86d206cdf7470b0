namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Whether a toolbar tool moves to the overflow popup.
    /// </summary>
    public enum DiagramToolOverflow
    {
        Always,
        Never,
        Auto
    }
}
