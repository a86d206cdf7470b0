namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The kind of a toolbar tool.
    /// </summary>
    public enum DiagramButtonType
    {
        Button,
        SplitButton,
        ButtonGroup,
        Separator
    }
}
