namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the shape text wrap options.
    /// </summary>
    public enum ShapeTextWrap
    {
        NoWrap,
        Wrap,
        Default
    }
}
