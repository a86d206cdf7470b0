namespace Kendo.Mvc
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Routing;

    /// <summary>
    /// Generates the URLs of the widgets' remote endpoints. The widgets and their builders receive
    /// it from WidgetFactory and hand it on.
    /// </summary>
    public interface IUrlGenerator
    {
        /// <summary>
        /// The URL of an action of a controller, with the route values, as the request's routes make it.
        /// </summary>
        string Generate(ViewContext viewContext, string actionName, string controllerName, RouteValueDictionary routeValues);
    }
}
