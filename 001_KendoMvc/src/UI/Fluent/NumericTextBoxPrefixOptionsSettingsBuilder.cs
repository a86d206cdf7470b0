namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Html;

    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the configuration API for the <see cref="NumericTextBoxPrefixOptionsSettings{T}"/> class.
    /// </summary>
    public class NumericTextBoxPrefixOptionsSettingsBuilder<T> where T : struct
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NumericTextBoxPrefixOptionsSettingsBuilder<T>" /> class.
        /// </summary>
        /// <param name="container">The prefix settings.</param>
        public NumericTextBoxPrefixOptionsSettingsBuilder(NumericTextBoxPrefixOptionsSettings<T> container)
        {
            // All calls write into this prefix settings object. T only ties the builder to the
            // settings type of the same NumericTextBox.
            this.Container = container;
        }
        
        protected NumericTextBoxPrefixOptionsSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets the icon of the prefix.
        /// </summary>
        /// <param name="icon">The icon name of the prefix.</param>
        public NumericTextBoxPrefixOptionsSettingsBuilder<T> Icon(string icon)
        {
            // Sets Icon only. The configurator overload fills IconSettings instead, so both can be
            // set together.
            this.Container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Sets the icon settings of the prefix. 
        /// </summary>
        /// <param name="configurator">An Action used to configure the IconSettings.</param>
        public NumericTextBoxPrefixOptionsSettingsBuilder<T> Icon(System.Action<NumericTextBoxPrefixOptionsIconSettingsBuilder<T>> configurator)
        {
            // The owning NumericTextBox reference is copied onto the icon settings before the
            // configurator runs, so the nested settings carry the same component while they are
            // configured.
            this.Container.IconSettings.NumericTextBox = this.Container.NumericTextBox;
            configurator(new NumericTextBoxPrefixOptionsIconSettingsBuilder<T>(Container.IconSettings));
            return this;
        }

        /// <summary>
        /// The HTML content used as a template for the prefix option, so it can be customized.
        /// Template fields are accessed via #=fieldName# or # for the whole item context.
        /// </summary>
        /// <param name="value">A field which will be set from the view model.</param>
        public NumericTextBoxPrefixOptionsSettingsBuilder<T> Template(string value)
        {
            // Template and TemplateView both write Template, so the later call wins. Nothing here
            // clears TemplateId or TemplateHandler.
            this.Container.Template = value;
            return this;
        }

        /// <summary>
        /// Get the template from an inline script element.
        /// </summary>
        /// <param name="templateId">The ID of the element of type "text/kendo-template".</param>
        public NumericTextBoxPrefixOptionsSettingsBuilder<T> TemplateId(string templateId)
        {
            this.Container.TemplateId = templateId;
            return this;
        }

        /// <summary>
        /// View that contains the component template.
        /// </summary>
        /// <param name="templateView">The view.</param>
        public NumericTextBoxPrefixOptionsSettingsBuilder<T> TemplateView(IHtmlContent templateView)
        {
            // The view is rendered to a string at configuration time and stored as a plain
            // template.
            this.Container.Template = Kendo.Mvc.Extensions.HtmlContentExtensions.PartialViewToString(templateView);
            return this;
        }

        /// <summary>
        /// Template handler.
        /// </summary>
        /// <param name="templateHandler">A Function used to generate the template. Has to be a valid JavaScript function.</param>
        public NumericTextBoxPrefixOptionsSettingsBuilder<T> TemplateHandler(string templateHandler)
        {
            this.Container.TemplateHandler = templateHandler;
            return this;
        }

        /// <summary>
        /// Template handler.
        /// </summary>
        /// <param name="template">The template.</param>
        public NumericTextBoxPrefixOptionsSettingsBuilder<T> Template<TModel>(TemplateBuilder<TModel> template)
        {
            // The TemplateBuilder goes into TemplateHandler, not Template. It replaces any
            // TemplateHandler(string) value, and a later string call replaces it.
            this.Container.TemplateHandler = template.ToString();
            return this;
        }

        /// <summary>
        /// If true, add a separator between the content the prefix element and the input.
        /// </summary>
        /// <param name="value">When true, add a separator between the content the prefix element and the input.</param>
        public NumericTextBoxPrefixOptionsSettingsBuilder<T> Separator(bool value)
        {
            // Stored as given. No parameterless overload is offered.
            this.Container.Separator = value;
            return this;
        }
    }
}
