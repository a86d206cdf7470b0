/*
 * Registers a global error-handling filter and one conventional route, so a bare URL reaches
 * HomeController.Index and an optional trailing segment binds to an action parameter named id.
 */
using System;
using System.Web;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.Builder;

namespace KendoUIMvcApplication1
{
    public class MvcApplication
    {
        public static void RegisterGlobalFilters(FilterCollection filters) {
            filters.Add(new HandleErrorAttribute());
        }

        /// <summary>
        /// Defaults fill from the right: "/" resolves to Home/Index and "/Home/About" to About.
        /// </summary>
        public static void RegisterRoutes(IEndpointRouteBuilder routes)
        {
            routes.MapControllerRoute(
                "Default", // Route name
                "{controller}/{action}/{id?}", // URL with parameters
                new { controller = "Home", action = "Index" } // Parameter defaults
            );
        }
    }
}
