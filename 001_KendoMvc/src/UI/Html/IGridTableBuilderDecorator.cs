namespace Kendo.Mvc.UI.Html
{
    /// <summary>
    /// Changes the table element of a grid after it is built.
    /// </summary>
    public interface IGridTableBuilderDecorator
    {
        void Decorate(IHtmlNode table);
    }
}
