namespace Kendo.Mvc.UI.Html
{
    /// <summary>
    /// Builds the element of a slider.
    /// </summary>
    public interface IRangeSliderHtmlBuilder
    {
        IHtmlNode Build();
    }
}
