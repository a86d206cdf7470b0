using Kendo.Mvc.Infrastructure;
using System;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.Extensions.DependencyInjection;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="AIPromptServiceSettings" />.
    /// </summary>
    public class AIPromptServiceSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Writes into the service settings of the component; ViewContext is used only by the
        /// route-based Url overloads.
        /// </summary>
        private readonly AIPromptServiceSettings container;

        public AIPromptServiceSettingsBuilder(AIPromptServiceSettings settings, ViewContext viewContext)
        {
            container = settings;
            ViewContext = viewContext;
        }

        /// <summary>
        /// Public and settable; if it is null, the action and controller Url overloads throw when
        /// they read RequestContext.
        /// </summary>
        public ViewContext ViewContext
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the URL of the AI service.
        /// </summary>
        /// <param name="value">The URL of the AI service.</param>
        public AIPromptServiceSettingsBuilder Url(string value)
        {
            container.Url = value;

            return this;
        }

        /// <summary>
        /// Configures the output getter of the Ajax request.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public AIPromptServiceSettingsBuilder OutputGetter(Func<object, object> handler)
        {
            // The delegate and the handler name go into different fields of the same OutputGetter
            // descriptor; setting one does not clear the other.
            container.OutputGetter.TemplateDelegate = handler;

            return this;
        }

        /// <summary>
        /// Configures the output getter of the Ajax request.
        /// </summary>
        /// <param name="handler">The handler name.</param>
        public AIPromptServiceSettingsBuilder OutputGetter(string handler)
        {
            container.OutputGetter.HandlerName = handler;

            return this;
        }

        /// <summary>
        /// Configures the route of the AI service.
        /// </summary>
        public AIPromptServiceSettingsBuilder Url(string actionName, string controllerName)
        {
            return Url(actionName, controllerName, new RouteValueDictionary());
        }

        /// <summary>
        /// Configures the route of the AI service.
        /// </summary>
        /// <param name="routeValues">The route values.</param>
        public AIPromptServiceSettingsBuilder Url(string actionName, string controllerName, object routeValues)
        {
            return Url(actionName, controllerName, new RouteValueDictionary(routeValues));
        }

        /// <summary>
        /// Configures the route of the AI service.
        /// </summary>
        /// <param name="routeValues">The route values.</param>
        public AIPromptServiceSettingsBuilder Url(string actionName, string controllerName, RouteValueDictionary routeValues)
        {
            // The URL is resolved once, at configuration time, from the current request's route
            // data.
            var url = ViewContext.HttpContext.RequestServices.GetRequiredService<IUrlHelperFactory>().GetUrlHelper(ViewContext);

            // Routed through Url(string), so it lands in the same Url property; a null from
            // UrlHelper.Action when no route matches is stored as is.
            Url(url.Action(actionName, controllerName, routeValues));

            return this;
        }

        /// <summary>
        /// Sets a function that overrides the default invocation. 
        /// </summary>
        /// <param name="handler">The data delegate.</param>
        public AIPromptServiceSettingsBuilder Data(Func<object, object> handler)
        {
            // The three Data overloads write three different fields: DataDelegate, DataHandler and
            // Data.
            container.DataDelegate = handler;

            return this;
        }

        /// <summary>
        /// Assigns a javascript handler to serialize the request data. 
        /// </summary>
        /// <param name="handler">The data handler.</param>
        public AIPromptServiceSettingsBuilder Data(string handler)
        {
            // A string argument binds to this overload, not Data(object), so Data("x") sets a
            // handler name rather than a data value.
            container.DataHandler = handler;

            return this;
        }

        /// <summary>
        /// Configures the headers to be sent.
        /// </summary>
        /// <param name="value">The request headers.</param>
        public AIPromptServiceSettingsBuilder Headers(object value)
        {
            // Stored as an object, for example an anonymous object, with no conversion here.
            container.Headers = value;

            return this;
        }

        /// <summary>
        /// Assigns custom data to be passed upon requests.
        /// </summary>
        /// <param name="value">The data value.</param>
        public AIPromptServiceSettingsBuilder Data(object value)
        {
            container.Data = value;

            return this;
        }
    }
}
