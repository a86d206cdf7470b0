namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Routing;

    /// <summary>
    /// Configures a custom row command: its click handler, or the action or URL it links to.
    /// </summary>
    public class GridCustomActionCommandBuilder<T> : GridActionCommandBuilderBase<GridCustomActionCommand<T>, GridCustomActionCommandBuilder<T>>
        where T : class
    {
        public GridCustomActionCommandBuilder(GridCustomActionCommand<T> command) : base(command)
        {
        }

        /// <summary>
        /// The name of the client function that runs on click.
        /// </summary>
        public GridCustomActionCommandBuilder<T> Click(string handler)
        {
            Command.Click = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        public GridCustomActionCommandBuilder<T> Action(string actionName, string controllerName)
        {
            return Action(actionName, controllerName, null);
        }

        public GridCustomActionCommandBuilder<T> Action(string actionName, string controllerName, object routeValues)
        {
            Command.ActionName = actionName;
            Command.ControllerName = controllerName;
            Command.RouteValues = new RouteValueDictionary(routeValues);
            return this;
        }

        public GridCustomActionCommandBuilder<T> Url(string url)
        {
            Command.Url = url;
            return this;
        }
    }
}
