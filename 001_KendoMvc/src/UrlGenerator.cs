/*
 * Builds an action URL for the current request by asking MVC's URL helper for the given action,
 * controller and route values.
 */
namespace Kendo.Mvc
{
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.Routing;
    using Microsoft.AspNetCore.Routing;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// The <see cref="IUrlGenerator"/> registered by <see cref="KendoServices"/>.
    /// </summary>
    public class UrlGenerator : IUrlGenerator
    {
        public string Generate(ViewContext viewContext, string actionName, string controllerName, RouteValueDictionary routeValues)
        {
            // The factory is taken from the request's services on each call; GetRequiredService
            // throws if none is registered.
            var urlHelper = viewContext.HttpContext.RequestServices.GetRequiredService<IUrlHelperFactory>().GetUrlHelper(viewContext);
            return urlHelper.Action(actionName, controllerName, routeValues);
        }
    }
}
