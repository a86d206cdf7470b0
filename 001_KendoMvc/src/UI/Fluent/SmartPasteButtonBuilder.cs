/*
 * Fluent configuration for the smart paste button: each method writes one option onto the wrapped
 * component and returns the same builder so calls can chain. Nested options such as icon settings,
 * service settings, events and form fields are handed to callback builders that edit the
 * component's own settings objects or collections in place, so nothing has to be copied back. The
 * action and controller Service overloads all lead to one overload that resolves a URL helper from
 * the current request and then reuses the plain string overload.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Routing;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Routing;
    using Microsoft.Extensions.DependencyInjection;

    public class SmartPasteButtonBuilder : WidgetBuilderBase<SmartPasteButton, SmartPasteButtonBuilder>
    {
        /// <summary>
        /// Holds the component passed to the constructor, which is also given to the base class.
        /// </summary>
        private readonly SmartPasteButton container;

        public SmartPasteButtonBuilder(SmartPasteButton component) : base(component) {
            container = component;
        }

        /// <summary>
        /// Enables or disables the Button.
        /// </summary>
        public SmartPasteButtonBuilder Enable(bool value) {
            container.Enable = value;
            return this;
        }

        public SmartPasteButtonBuilder CancelIcon(string cancelIcon) {
            container.CancelIcon = cancelIcon;
            return this;
        }

        /// <summary>
        /// Edits CancelIconSettings, which is a separate property from the CancelIcon string, so
        /// using both overloads sets two distinct values.
        /// </summary>
        public SmartPasteButtonBuilder CancelIcon(Action<SmartPasteButtonCancelIconSettingsBuilder> configurator) {
            configurator(new SmartPasteButtonCancelIconSettingsBuilder(container.CancelIconSettings));
            return this;
        }

        public SmartPasteButtonBuilder Icon(string icon) {
            container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Edits IconSettings in place; this is independent of the Icon string set by the other
        /// overload.
        /// </summary>
        public SmartPasteButtonBuilder Icon(Action<SmartPasteButtonIconSettingsBuilder> configurator) {
            configurator(new SmartPasteButtonIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public SmartPasteButtonBuilder EndIcon(string value) {
            container.EndIcon = value;
            return this;
        }

        public SmartPasteButtonBuilder Text(string value) {
            container.Text = value;
            return this;
        }

        public SmartPasteButtonBuilder Size(ButtonSize value) {
            container.Size = value;
            return this;
        }

        /// <summary>
        /// Sets the `rounded` property of the Button based on the available options.
        /// </summary>
        public SmartPasteButtonBuilder Rounded(Rounded value) {
            container.Rounded = value;
            return this;
        }

        public SmartPasteButtonBuilder FillMode(FillMode value) {
            container.FillMode = value;
            return this;
        }

        public SmartPasteButtonBuilder ThemeColor(ThemeColor value) {
            container.ThemeColor = value;
            return this;
        }

        public SmartPasteButtonBuilder Service(string value) {
            container.ServiceUrl = value;
            return this;
        }

        /// <summary>
        /// Passes an empty route value dictionary so that the three-argument overload handles this
        /// case too.
        /// </summary>
        public SmartPasteButtonBuilder Service(string actionName, string controllerName) {
            return Service(actionName, controllerName, new RouteValueDictionary(new { }));
        }

        public SmartPasteButtonBuilder Service(string actionName, string controllerName, object routeValues) {
            return Service(actionName, controllerName, new RouteValueDictionary(routeValues));
        }

        /// <summary>
        /// Needs Component.ViewContext with a live HttpContext, and GetRequiredService throws if no
        /// IUrlHelperFactory is registered. The generated URL is stored as ServiceUrl through
        /// Service(string), so a later Service(string) call replaces it.
        /// </summary>
        public SmartPasteButtonBuilder Service(string actionName, string controllerName, RouteValueDictionary routeValues) {
            var urlHelper = Component.ViewContext.HttpContext.RequestServices.GetRequiredService<IUrlHelperFactory>().GetUrlHelper(Component.ViewContext);
            return Service(urlHelper.Action(actionName, controllerName, routeValues));
        }

        /// <summary>
        /// Edits the Service settings object, which is a different property from the ServiceUrl set
        /// by the string overloads.
        /// </summary>
        public SmartPasteButtonBuilder Service(Action<SmartPasteButtonServiceSettingsBuilder> configurator) {
            configurator(new SmartPasteButtonServiceSettingsBuilder(container.Service));
            return this;
        }

        public SmartPasteButtonBuilder Events(Action<SmartPasteButtonEventBuilder> configurator)
        {
            // Handlers are recorded in the component's Events dictionary through the event
            // builder.
            configurator(new SmartPasteButtonEventBuilder(Component.Events));
            return this;
        }

        public SmartPasteButtonBuilder FormFields(Action<SmartPasteButtonFormFieldFactory> configurator)
        {
            // Each Add call made inside the callback appends a field to the component's FormFields
            // list.
            configurator(new SmartPasteButtonFormFieldFactory(Component.FormFields));
            return this;
        }
    }
}
