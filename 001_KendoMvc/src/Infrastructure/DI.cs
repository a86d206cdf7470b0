namespace Kendo.Mvc.Infrastructure
{
    using System;
    using Microsoft.AspNetCore.Http;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// Resolves the library's services from the services of the current request, which the
    /// application registers with KendoServices.GetServices().
    /// </summary>
    public class DI
    {
        private readonly IHttpContextAccessor accessor = new HttpContextAccessor();

        public static DI Current { get; } = new DI();

        public T Resolve<T>()
        {
            var context = accessor.HttpContext;

            if (context == null)
            {
                throw new InvalidOperationException("The services can be resolved only during a request; register them with KendoServices.GetServices().");
            }

            return context.RequestServices.GetRequiredService<T>();
        }
    }
}
