namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Creates the builder of a grid's element; WidgetFactory resolves it from the services.
    /// </summary>
    public interface IGridHtmlBuilderFactory
    {
        GridHtmlBuilder<T> CreateBuilder<T>(Grid<T> grid) where T : class;
    }
}
