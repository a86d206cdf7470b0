/*
 * Implements IKendoHttpContextHelper by calling ASP.NET Core directly: the request's display URL,
 * its route data, and services resolved from the request's own service provider.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Primitives;

namespace Kendo.Mvc
{
    public class KendoHttpContextHelper : IKendoHttpContextHelper
    {
        public string GetDisplayUrl(HttpContext context)
        {
            return UriHelper.GetDisplayUrl(context.Request);
        }

        public RouteData GetRouteData(HttpContext context)
        {
            return context.GetRouteData();
        }

        public T GetService<T>(HttpContext context)
        {
            return (T)context.RequestServices.GetService(typeof(T));
        }
    }
}
