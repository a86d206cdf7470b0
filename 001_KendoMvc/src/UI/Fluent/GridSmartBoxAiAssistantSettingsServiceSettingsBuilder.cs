/*
 * Fluent builder for the AI assistant's service settings: request data as a delegate, handler name
 * or object, request headers, and the service URL. The Url overloads funnel into one another and
 * end in Url(string). The MVC-route form resolves a URL helper from the grid's ViewContext, so
 * Container.Grid must already be set, as the parent builder's Service method does before running
 * its configurator.
 */
using Kendo.Mvc.Extensions;
using System;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;

namespace Kendo.Mvc.UI.Fluent
{
    public class GridSmartBoxAiAssistantSettingsServiceSettingsBuilder<T> where T : class
    {
        public GridSmartBoxAiAssistantSettingsServiceSettingsBuilder(GridSmartBoxAiAssistantSettingsServiceSettings<T> container)
        {
            Container = container;
        }

        protected GridSmartBoxAiAssistantSettingsServiceSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// The three Data overloads fill three separate properties, so calling more than one keeps
        /// all of them.
        /// </summary>
        public GridSmartBoxAiAssistantSettingsServiceSettingsBuilder<T> Data(Func<object, object> handler)
        {
            Container.DataDelegate = handler;

            return this;
        }

        public GridSmartBoxAiAssistantSettingsServiceSettingsBuilder<T> Data(string handler)
        {
            Container.DataHandler = handler;

            return this;
        }

        public GridSmartBoxAiAssistantSettingsServiceSettingsBuilder<T> Data(object data)
        {
            Container.Data = data;

            return this;
        }

        public GridSmartBoxAiAssistantSettingsServiceSettingsBuilder<T> Headers(object headers)
        {
            Container.Headers = headers;

            return this;
        }

        /// <summary>
        /// An empty anonymous object becomes an empty RouteValueDictionary, so only the action and
        /// controller shape the URL.
        /// </summary>
        public GridSmartBoxAiAssistantSettingsServiceSettingsBuilder<T> Url(string actionName, string controllerName)
        {
            return Url(actionName, controllerName, new { });
        }

        public GridSmartBoxAiAssistantSettingsServiceSettingsBuilder<T> Url(string actionName, string controllerName, object routeValues)
        {
            return Url(actionName, controllerName, new RouteValueDictionary(routeValues));
        }

        public GridSmartBoxAiAssistantSettingsServiceSettingsBuilder<T> Url(string actionName, string controllerName, RouteValueDictionary routeValues)
        {
            // GetRequiredService throws if no IUrlHelperFactory is registered; the helper is built
            // from the grid's ViewContext.
            var urlHelper = Container.Grid.ViewContext.HttpContext.RequestServices.GetRequiredService<IUrlHelperFactory>().GetUrlHelper(Container.Grid.ViewContext);

            Url(urlHelper.Action(actionName, controllerName, routeValues));

            return this;
        }

        public GridSmartBoxAiAssistantSettingsServiceSettingsBuilder<T> Url(string value)
        {
            Container.Url = value;

            return this;
        }
    }
}
