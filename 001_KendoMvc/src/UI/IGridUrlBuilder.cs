namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Gives the URLs of the grid's links: insert, select and custom commands.
    /// </summary>
    public interface IGridUrlBuilder
    {
        string AddUrl(object dataItem);

        string SelectUrl(object dataItem);

        string Url(GridCustomCommandBase command);
    }
}
