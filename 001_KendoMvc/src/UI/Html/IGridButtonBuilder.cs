namespace Kendo.Mvc.UI.Html
{
    /// <summary>
    /// Builds the element of one grid button for a data item.
    /// </summary>
    public interface IGridButtonBuilder
    {
        IHtmlNode Create(object dataItem);
    }
}
