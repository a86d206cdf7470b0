namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the show in overflow popup options.
    /// </summary>
    public enum ShowInOverflowPopup
    {
        Never,
        Always,
        Auto
    }
}
