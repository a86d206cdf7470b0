namespace Kendo.Mvc
{
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Routing;

    /// <summary>
    /// The request lookups that KendoDeferredScriptsMiddleware makes.
    /// </summary>
    public interface IKendoHttpContextHelper
    {
        string GetDisplayUrl(HttpContext context);

        RouteData GetRouteData(HttpContext context);

        T GetService<T>(HttpContext context);
    }
}
