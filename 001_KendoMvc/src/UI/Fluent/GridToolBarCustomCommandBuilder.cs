/*
 * Adds custom-command options on top of the shared toolbar command builder base: a name, an action
 * and controller pair with route values, or a plain URL. Each method writes to the Command exposed
 * by the base class and returns this builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Routing;

    /// <summary>
    /// Configures a custom toolbar command: its name, and the action or URL it links to.
    /// </summary>
    public class GridToolBarCustomCommandBuilder<T> : GridToolBarCommandBuilderBase<T, GridToolBarCustomCommand<T>, GridToolBarCustomCommandBuilder<T>>
        where T : class
    {
        public GridToolBarCustomCommandBuilder(GridToolBarCustomCommand<T> command) : base(command)
        {
        }

        public GridToolBarCustomCommandBuilder<T> Name(string name)
        {
            Command.Name = name;
            return this;
        }

        public GridToolBarCustomCommandBuilder<T> Action(string actionName, string controllerName)
        {
            // Delegates with null route values, which gives an empty RouteValueDictionary.
            return Action(actionName, controllerName, null);
        }

        public GridToolBarCustomCommandBuilder<T> Action(string actionName, string controllerName, object routeValues)
        {
            Command.ActionName = actionName;
            Command.ControllerName = controllerName;
            // Replaces any route values set before; the properties of an anonymous object become
            // the dictionary's entries.
            Command.RouteValues = new RouteValueDictionary(routeValues);
            return this;
        }

        public GridToolBarCustomCommandBuilder<T> Url(string url)
        {
            Command.Url = url;
            return this;
        }
    }
}
