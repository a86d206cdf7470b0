namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines when the scroll buttons are shown.
    /// </summary>
    public enum ScrollButtonsType
    {
        Auto,
        Hidden,
        Visible
    }
}
