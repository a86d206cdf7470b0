namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the orientation of the action buttons.
    /// </summary>
    public enum ActionButtonsOrientation
    {
        Horizontal,
        Vertical
    }
}
