namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Routing;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// The default <see cref="IGridUrlBuilder"/>: the page's own URL with the grid's mode in the
    /// query, and the actions of custom commands.
    /// </summary>
    public class GridUrlBuilder<T> : IGridUrlBuilder where T : class
    {
        private readonly Grid<T> grid;

        public GridUrlBuilder(Grid<T> grid)
        {
            this.grid = grid;
        }

        public string AddUrl(object dataItem)
        {
            return ModeUrl("insert");
        }

        public string SelectUrl(object dataItem)
        {
            return ModeUrl("select");
        }

        /// <summary>
        /// The command's own URL, or else the URL of its action.
        /// </summary>
        public string Url(GridCustomCommandBase command)
        {
            if (command.Url.HasValue())
            {
                return command.Url;
            }

            var factory = grid.ViewContext.HttpContext.RequestServices.GetRequiredService<IUrlHelperFactory>();

            return factory.GetUrlHelper(grid.ViewContext).Action(command.ActionName, command.ControllerName, command.RouteValues);
        }

        private string ModeUrl(string mode)
        {
            var request = grid.ViewContext.HttpContext.Request;

            return request.PathBase + request.Path + "?" + grid.Name + "-mode=" + mode;
        }
    }
}
