using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Rendering;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace Kendo.Mvc
{
    public class KendoServices
    {
        /// <summary>
        /// The generators, the initializer, the cache provider and the navigation authorization are
        /// transient, so every resolution creates a new instance; the options and the context
        /// accessor are single instances.
        /// </summary>
        public static IEnumerable<ServiceDescriptor> GetServices()
        {
            yield return ServiceDescriptor.Transient<IKendoHtmlGenerator, KendoHtmlGenerator>();
            yield return ServiceDescriptor.Transient<IUrlGenerator, UrlGenerator>();
            yield return ServiceDescriptor.Transient<IJavaScriptInitializer, JavaScriptInitializer>();
            yield return ServiceDescriptor.Transient<ICacheProvider, CacheProvider>();
            yield return ServiceDescriptor.Singleton<IKendoOptions, KendoOptions>();
            yield return ServiceDescriptor.Singleton<IHttpContextAccessor, HttpContextAccessor>();
            yield return ServiceDescriptor.Transient<INavigationItemAuthorization, NavigationItemAuthorization>();
            yield return ServiceDescriptor.Transient<Kendo.Mvc.UI.IGridHtmlBuilderFactory, Kendo.Mvc.UI.GridHtmlBuilderFactory>();
            yield return ServiceDescriptor.Scoped<Kendo.Mvc.UI.IIconBuilder, Kendo.Mvc.UI.IconBuilder>();
        }
    }
}
