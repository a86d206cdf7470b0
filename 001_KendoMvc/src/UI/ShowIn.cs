namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the show in options.
    /// </summary>
    public enum ShowIn
    {
        Toolbar,
        Overflow,
        Both
    }
}
