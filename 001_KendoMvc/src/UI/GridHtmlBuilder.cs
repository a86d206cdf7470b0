namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Renders the grid's element: a div with the grid's id and attributes, which the client
    /// script fills with the table.
    /// </summary>
    public class GridHtmlBuilder<T> where T : class
    {
        private readonly Grid<T> grid;

        public GridHtmlBuilder(Grid<T> grid)
        {
            this.grid = grid;
        }

        public IHtmlNode Build()
        {
            var html = new HtmlElement("div")
                .Attribute("id", grid.Id)
                .Attributes(grid.HtmlAttributes);

            if (grid.Height.HasValue())
            {
                html.Attribute("style", "height:" + grid.Height);
            }

            return html;
        }
    }
}
