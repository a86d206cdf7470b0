namespace Kendo.Mvc.UI.Html
{
    /// <summary>
    /// Builds the element of a slider.
    /// </summary>
    public interface ISliderHtmlBuilder
    {
        IHtmlNode Build();
    }
}
