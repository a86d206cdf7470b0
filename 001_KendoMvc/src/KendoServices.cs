using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;

namespace Kendo.Mvc
{
    public class KendoServices
    {
        /// <summary>
        /// Each descriptor is transient, so every resolution creates a new generator instance.
        /// </summary>
        public static IEnumerable<ServiceDescriptor> GetServices()
        {
            yield return ServiceDescriptor.Transient<IKendoHtmlGenerator, KendoHtmlGenerator>();
            yield return ServiceDescriptor.Transient<IUrlGenerator, UrlGenerator>();
        }
    }
}
