namespace Kendo.Mvc.UI.Html
{
    /// <summary>
    /// Hands the grid's HTML helpers to the builders of its cells and buttons.
    /// </summary>
    public interface IGridHtmlHelper
    {
    }
}
