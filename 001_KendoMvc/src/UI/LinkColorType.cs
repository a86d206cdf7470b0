namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the link color type options.
    /// </summary>
    public enum LinkColorType
    {
        Static,
        Source,
        Target
    }
}
