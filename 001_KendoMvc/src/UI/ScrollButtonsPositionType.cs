namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines where the scroll buttons are placed.
    /// </summary>
    public enum ScrollButtonsPositionType
    {
        Split,
        Start,
        End
    }
}
