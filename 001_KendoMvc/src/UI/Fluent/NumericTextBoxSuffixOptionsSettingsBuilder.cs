namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Html;

    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the configuration API for the <see cref="NumericTextBoxSuffixOptionsSettings{T}"/> class.
    /// </summary>
    public class NumericTextBoxSuffixOptionsSettingsBuilder<T> where T : struct
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NumericTextBoxSuffixOptionsSettingsBuilder<T>" /> class.
        /// </summary>
        /// <param name="container">The suffix settings.</param>
        public NumericTextBoxSuffixOptionsSettingsBuilder(NumericTextBoxSuffixOptionsSettings<T> container)
        {
            // All calls write into this suffix settings object. T only links the builder to the
            // matching settings type.
            this.Container = container;
        }
        
        protected NumericTextBoxSuffixOptionsSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets the icon of the suffix.
        /// </summary>
        /// <param name="icon">The icon name of the suffix.</param>
        public NumericTextBoxSuffixOptionsSettingsBuilder<T> Icon(string icon)
        {
            // Sets Icon only. IconSettings are filled by the configurator overload, so both may be
            // present.
            this.Container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Sets the icon settings of the suffix. 
        /// </summary>
        /// <param name="configurator">An Action used to configure the IconSettings.</param>
        public NumericTextBoxSuffixOptionsSettingsBuilder<T> Icon(System.Action<NumericTextBoxSuffixOptionsIconSettingsBuilder<T>> configurator)
        {
            // Copies the owning NumericTextBox onto the icon settings before the configurator
            // runs, so the nested settings refer to the same component as the suffix.
            this.Container.IconSettings.NumericTextBox = this.Container.NumericTextBox;
            configurator(new NumericTextBoxSuffixOptionsIconSettingsBuilder<T>(Container.IconSettings));
            return this;
        }

        /// <summary>
        /// The HTML content used as a template for the suffix option, so it can be customized.
        /// Template fields are accessed via #=fieldName# or # for the whole item context.
        /// </summary>
        /// <param name="value">A field which will be set from the view model.</param>
        public NumericTextBoxSuffixOptionsSettingsBuilder<T> Template(string value)
        {
            // Template and TemplateView share the Template member, so the later call wins.
            // TemplateId and TemplateHandler are left unchanged.
            this.Container.Template = value;
            return this;
        }

        /// <summary>
        /// Get the template from an inline script element.
        /// </summary>
        /// <param name="templateId">The ID of the element of type "text/kendo-template".</param>
        public NumericTextBoxSuffixOptionsSettingsBuilder<T> TemplateId(string templateId)
        {
            this.Container.TemplateId = templateId;
            return this;
        }

        /// <summary>
        /// View that contains the component template.
        /// </summary>
        /// <param name="templateView">The view.</param>
        public NumericTextBoxSuffixOptionsSettingsBuilder<T> TemplateView(IHtmlContent templateView)
        {
            // The view is rendered to a string immediately and stored as a plain template.
            this.Container.Template = Kendo.Mvc.Extensions.HtmlContentExtensions.PartialViewToString(templateView);
            return this;
        }

        /// <summary>
        /// Template handler.
        /// </summary>
        /// <param name="templateHandler">A Function used to generate the template. Has to be a valid JavaScript function.</param>
        public NumericTextBoxSuffixOptionsSettingsBuilder<T> TemplateHandler(string templateHandler)
        {
            this.Container.TemplateHandler = templateHandler;
            return this;
        }

        /// <summary>
        /// Template handler.
        /// </summary>
        /// <param name="template">The template.</param>
        public NumericTextBoxSuffixOptionsSettingsBuilder<T> Template<TModel>(TemplateBuilder<TModel> template)
        {
            // Stored as TemplateHandler, so it overwrites TemplateHandler(string) and is
            // overwritten by a later string call.
            this.Container.TemplateHandler = template.ToString();
            return this;
        }

        /// <summary>
        /// If true, add a separator between the suffix element and the input.
        /// </summary>
        /// <param name="value">When true, add a separator between the suffix element and the input.</param>
        public NumericTextBoxSuffixOptionsSettingsBuilder<T> Separator(bool value)
        {
            // Stored as given. There is no parameterless overload.
            this.Container.Separator = value;
            return this;
        }
    }
}
