/*
 * Creates a GridHtmlBuilder bound to the given grid, and each call returns a new builder.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The default <see cref="IGridHtmlBuilderFactory"/>.
    /// </summary>
    public class GridHtmlBuilderFactory : IGridHtmlBuilderFactory
    {
        public GridHtmlBuilder<T> CreateBuilder<T>(Grid<T> grid) where T : class
        {
            return new GridHtmlBuilder<T>(grid);
        }
    }
}
