namespace Kendo.Mvc.UI.Html
{
    /// <summary>
    /// Builds the cell of one column for one data item when the grid's rows are rendered on the server.
    /// </summary>
    public interface IGridDataCellBuilder
    {
        IHtmlNode CreateCell(object dataItem);
    }
}
