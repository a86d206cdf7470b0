using System;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="AutoCompleteSuffixOptionsSettings"/>.
    /// </summary>
    public class AutoCompleteSuffixOptionsSettingsBuilder 
    {
        /// <summary>
        /// Every method writes straight into the container and returns this builder, so a repeated
        /// call overwrites the earlier value.
        /// </summary>
        public AutoCompleteSuffixOptionsSettingsBuilder(AutoCompleteSuffixOptionsSettings container)
        {
            Container = container;
        }

        protected AutoCompleteSuffixOptionsSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the Icon settings.
        /// </summary>
        /// <param name="icon">The icon.</param>
        public AutoCompleteSuffixOptionsSettingsBuilder Icon(string icon)
        {
            Container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Configures the Icon settings.
        /// </summary>
        /// <param name="configurator">The configurator.</param>
        public AutoCompleteSuffixOptionsSettingsBuilder Icon(Action<AutoCompleteSuffixOptionsIconSettingsBuilder> configurator)
        {
            // The owning AutoComplete is copied into the icon settings before the configurator
            // runs, so the nested builder works on settings that already share that parent.
            Container.IconSettings.AutoComplete = Container.AutoComplete;
            configurator(new AutoCompleteSuffixOptionsIconSettingsBuilder(Container.IconSettings));

            return this;
        }

        /// <summary>
        /// Sets the template.
        /// </summary>
        /// <param name="value">The value.</param>
        public AutoCompleteSuffixOptionsSettingsBuilder Template(string value)
        {
            Container.Template = value;
            return this;
        }

        /// <summary>
        /// Sets the templateId.
        /// </summary>
        /// <param name="templateId">The templateId.</param>
        public AutoCompleteSuffixOptionsSettingsBuilder TemplateId(string templateId)
        {
            Container.TemplateId = templateId;
            return this;
        }

        /// <summary>
        /// Sets the template for each item. Inside the template you have access to the current item via the dataItem field.
        /// </summary>
        /// <param name="templateView">The partialview that represents the template.</param>
        public AutoCompleteSuffixOptionsSettingsBuilder TemplateView(IHtmlContent templateView)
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
        public AutoCompleteSuffixOptionsSettingsBuilder TemplateHandler(string templateHandler)
        {
            // TemplateHandler is a separate field from Template, so both can be set at once.
            Container.TemplateHandler = templateHandler;
            return this;
        }

        /// <summary>
        /// Sets the template handler function for the current item. Generates a JavaScript function which is invoked for each emitted item.
        /// </summary>
        /// <param name="template">The template.</param>
        public AutoCompleteSuffixOptionsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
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
        public AutoCompleteSuffixOptionsSettingsBuilder Separator(bool value)
        {
            Container.Separator = value;
            return this;
        }
    }
}
