using System;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="AutoCompletePrefixOptionsSettings"/>.
    /// </summary>
    public class AutoCompletePrefixOptionsSettingsBuilder 
    {
        /// <summary>
        /// Every method writes straight into the container and returns this builder, so a repeated
        /// call overwrites the earlier value.
        /// </summary>
        public AutoCompletePrefixOptionsSettingsBuilder(AutoCompletePrefixOptionsSettings container)
        {
            Container = container;
        }

        protected AutoCompletePrefixOptionsSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the Icon settings.
        /// </summary>
        /// <param name="icon">The icon.</param>
        public AutoCompletePrefixOptionsSettingsBuilder Icon(string icon)
        {
            Container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Configures the Icon settings.
        /// </summary>
        /// <param name="configurator">The configurator.</param>
        public AutoCompletePrefixOptionsSettingsBuilder Icon(Action<AutoCompletePrefixOptionsIconSettingsBuilder> configurator)
        {
            // The owning AutoComplete is copied into the icon settings before the configurator
            // runs, so the nested builder works on settings that already share that parent.
            Container.IconSettings.AutoComplete = Container.AutoComplete;
            configurator(new AutoCompletePrefixOptionsIconSettingsBuilder(Container.IconSettings));

            return this;
        }

        /// <summary>
        /// Sets the template.
        /// </summary>
        /// <param name="value">The value.</param>
        public AutoCompletePrefixOptionsSettingsBuilder Template(string value)
        {
            Container.Template = value;
            return this;
        }

        /// <summary>
        /// Sets the templateId.
        /// </summary>
        /// <param name="templateId">The templateId.</param>
        public AutoCompletePrefixOptionsSettingsBuilder TemplateId(string templateId)
        {
            Container.TemplateId = templateId;
            return this;
        }

        /// <summary>
        /// Sets the template for each item. Inside the template you have access to the current item via the dataItem field.
        /// </summary>
        /// <param name="templateView">The partialview that represents the template.</param>
        public AutoCompletePrefixOptionsSettingsBuilder TemplateView(IHtmlContent templateView)
        {
            // TemplateView and Template(string) write the same field, so whichever is called last
            // wins. The partial view is rendered to a string at this point.
            Container.Template = templateView.PartialViewToString();
            return this;
        }

        /// <summary>
        /// Sets the template handler function for the current item. Generates a JavaScript function which is invoked for each emitted item.
        /// </summary>
        /// <param name="templateHandler">The template handler.</param>
        public AutoCompletePrefixOptionsSettingsBuilder TemplateHandler(string templateHandler)
        {
            // TemplateHandler is a separate field from Template, so both can be set at once.
            Container.TemplateHandler = templateHandler;
            return this;
        }

        /// <summary>
        /// Sets the template handler function for the current item. Generates a JavaScript function which is invoked for each emitted item.
        /// </summary>
        /// <param name="template">The template.</param>
        public AutoCompletePrefixOptionsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // This overload and TemplateHandler(string) both set TemplateHandler, so the last call
            // wins. The builder's string form is stored.
            Container.TemplateHandler = template.ToString();
            return this;
        }

        /// <summary>
        /// Configures the separator settings.
        /// </summary>
        /// <param name="value">Specifies a separator between the components if provided.</param>
        public AutoCompletePrefixOptionsSettingsBuilder Separator(bool value)
        {
            Container.Separator = value;
            return this;
        }
    }
}
