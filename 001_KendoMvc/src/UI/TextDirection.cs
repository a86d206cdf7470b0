namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the direction of the text.
    /// </summary>
    public enum TextDirection
    {
        Ltr,
        Rtl
    }
}
