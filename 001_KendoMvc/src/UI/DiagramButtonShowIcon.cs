namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Where a toolbar button shows its icon.
    /// </summary>
    public enum DiagramButtonShowIcon
    {
        Both,
        Toolbar,
        Overflow
    }
}
