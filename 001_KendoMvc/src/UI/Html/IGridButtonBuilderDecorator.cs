namespace Kendo.Mvc.UI.Html
{
    /// <summary>
    /// Changes a button element after the button builder made it.
    /// </summary>
    public interface IGridButtonBuilderDecorator
    {
        void Apply(IHtmlNode button);
    }
}
