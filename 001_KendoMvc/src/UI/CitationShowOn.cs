namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the interactions that open the Citation popover.
    /// </summary>
    public enum CitationShowOn
    {
        Hover,
        Click
    }
}
