namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the alignment of the action buttons.
    /// </summary>
    public enum ActionButtonsAlignment
    {
        Stretched,
        Justify,
        Start,
        Center,
        End
    }
}
