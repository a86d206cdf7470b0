namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the command type options.
    /// </summary>
    public enum CommandType
    {
        Button,
        SplitButton,
        DropDownButton,
        ButtonGroup,
        Separator,
        Spacer
    }
}
