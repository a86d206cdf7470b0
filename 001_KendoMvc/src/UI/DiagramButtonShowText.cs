namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Where a toolbar button shows its text.
    /// </summary>
    public enum DiagramButtonShowText
    {
        Both,
        Toolbar,
        Overflow
    }
}
