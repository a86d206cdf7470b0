namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Html;

    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the configuration API for the <see cref="MultiSelectSuffixOptionsSettings"/> class.
    /// </summary>
    public class MultiSelectSuffixOptionsSettingsBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiSelectSuffixOptionsSettingsBuilder" /> class.
        /// </summary>
        /// <param name="container">The suffix settings.</param>
        public MultiSelectSuffixOptionsSettingsBuilder(MultiSelectSuffixOptionsSettings container)
        {
            // All calls write into this suffix settings object. The builder holds nothing else.
            this.Container = container;
        }
        
        protected MultiSelectSuffixOptionsSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets the icon of the suffix.
        /// </summary>
        /// <param name="icon">The icon name of the suffix.</param>
        public MultiSelectSuffixOptionsSettingsBuilder Icon(string icon)
        {
            // Icon(string) and the configurator overload set different members, so both can be
            // present together.
            this.Container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Sets the icon settings of the suffix. 
        /// </summary>
        /// <param name="configurator">An Action used to configure the IconSettings.</param>
        public MultiSelectSuffixOptionsSettingsBuilder Icon(System.Action<MultiSelectSuffixOptionsIconSettingsBuilder> configurator)
        {
            // Copies the owning MultiSelect onto the icon settings before the configurator runs,
            // so the nested settings point at the same component as the suffix.
            this.Container.IconSettings.MultiSelect = this.Container.MultiSelect;
            configurator(new MultiSelectSuffixOptionsIconSettingsBuilder(Container.IconSettings));
            return this;
        }

        /// <summary>
        /// The HTML content used as a template for the suffix option, so it can be customized.
        /// Template fields are accessed via #=fieldName# or # for the whole item context.
        /// </summary>
        /// <param name="value">A field which will be set from the view model.</param>
        public MultiSelectSuffixOptionsSettingsBuilder Template(string value)
        {
            // Template and TemplateView share the Template member, so the later call wins.
            // TemplateId and TemplateHandler are left untouched.
            this.Container.Template = value;
            return this;
        }

        /// <summary>
        /// Get the template from an inline script element.
        /// </summary>
        /// <param name="templateId">The ID of the element of type "text/kendo-template".</param>
        public MultiSelectSuffixOptionsSettingsBuilder TemplateId(string templateId)
        {
            this.Container.TemplateId = templateId;
            return this;
        }

        /// <summary>
        /// View that contains the component template.
        /// </summary>
        /// <param name="templateView">The view.</param>
        public MultiSelectSuffixOptionsSettingsBuilder TemplateView(IHtmlContent templateView)
        {
            // The view is rendered to a string immediately and stored as a plain template, not
            // kept as a view.
            this.Container.Template = Kendo.Mvc.Extensions.HtmlContentExtensions.PartialViewToString(templateView);
            return this;
        }

        /// <summary>
        /// Template handler.
        /// </summary>
        /// <param name="templateHandler">A Function used to generate the template. Has to be a valid JavaScript function.</param>
        public MultiSelectSuffixOptionsSettingsBuilder TemplateHandler(string templateHandler)
        {
            this.Container.TemplateHandler = templateHandler;
            return this;
        }

        /// <summary>
        /// Template handler.
        /// </summary>
        /// <param name="template">The template.</param>
        public MultiSelectSuffixOptionsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // Converted to its string form and stored as TemplateHandler. It overwrites a value
            // from TemplateHandler(string), and a later string call overwrites it in turn.
            this.Container.TemplateHandler = template.ToString();
            return this;
        }

        /// <summary>
        /// If true, add a separator between the suffix element and the input.
        /// </summary>
        /// <param name="value">When true, add a separator between the suffix element and the input.</param>
        public MultiSelectSuffixOptionsSettingsBuilder Separator(bool value)
        {
            // Stored as given. There is no parameterless overload.
            this.Container.Separator = value;
            return this;
        }
    }
}
