namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Html;

    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the configuration API for the <see cref="MultiSelectPrefixOptionsSettings"/> class.
    /// </summary>
    public class MultiSelectPrefixOptionsSettingsBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiSelectPrefixOptionsSettingsBuilder" /> class.
        /// </summary>
        /// <param name="container">The prefix settings.</param>
        public MultiSelectPrefixOptionsSettingsBuilder(MultiSelectPrefixOptionsSettings container)
        {
            // All calls write into this prefix settings object. The builder holds nothing else.
            this.Container = container;
        }
        
        protected MultiSelectPrefixOptionsSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets the icon of the prefix.
        /// </summary>
        /// <param name="icon">The icon name of the prefix.</param>
        public MultiSelectPrefixOptionsSettingsBuilder Icon(string icon)
        {
            // Icon(string) and the configurator overload set different members, so both can end up
            // set at once.
            this.Container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Sets the icon settings of the prefix. 
        /// </summary>
        /// <param name="configurator">An Action used to configure the IconSettings.</param>
        public MultiSelectPrefixOptionsSettingsBuilder Icon(System.Action<MultiSelectPrefixOptionsIconSettingsBuilder> configurator)
        {
            // The owning MultiSelect reference is copied onto the icon settings before the
            // configurator runs, so the nested settings carry the same component while they are
            // being configured.
            this.Container.IconSettings.MultiSelect = this.Container.MultiSelect;
            configurator(new MultiSelectPrefixOptionsIconSettingsBuilder(Container.IconSettings));
            return this;
        }

        /// <summary>
        /// The HTML content used as a template for the prefix option, so it can be customized.
        /// Template fields are accessed via #=fieldName# or # for the whole item context.
        /// </summary>
        /// <param name="value">A field which will be set from the view model.</param>
        public MultiSelectPrefixOptionsSettingsBuilder Template(string value)
        {
            // Template and TemplateView both write Template, so the later call wins. Unlike the
            // label builder, nothing here clears TemplateId or TemplateHandler.
            this.Container.Template = value;
            return this;
        }

        /// <summary>
        /// Get the template from an inline script element.
        /// </summary>
        /// <param name="templateId">The ID of the element of type "text/kendo-template".</param>
        public MultiSelectPrefixOptionsSettingsBuilder TemplateId(string templateId)
        {
            this.Container.TemplateId = templateId;
            return this;
        }

        /// <summary>
        /// View that contains the component template.
        /// </summary>
        /// <param name="templateView">The view.</param>
        public MultiSelectPrefixOptionsSettingsBuilder TemplateView(IHtmlContent templateView)
        {
            // The partial view is rendered to a string now, at configuration time, and stored as a
            // plain template.
            this.Container.Template = Kendo.Mvc.Extensions.HtmlContentExtensions.PartialViewToString(templateView);
            return this;
        }

        /// <summary>
        /// Template handler.
        /// </summary>
        /// <param name="templateHandler">A Function used to generate the template. Has to be a valid JavaScript function.</param>
        public MultiSelectPrefixOptionsSettingsBuilder TemplateHandler(string templateHandler)
        {
            this.Container.TemplateHandler = templateHandler;
            return this;
        }

        /// <summary>
        /// Template handler.
        /// </summary>
        /// <param name="template">The template.</param>
        public MultiSelectPrefixOptionsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // The TemplateBuilder is stored as TemplateHandler, not Template. It therefore
            // overwrites any earlier TemplateHandler(string) value, and the reverse is also true.
            this.Container.TemplateHandler = template.ToString();
            return this;
        }

        /// <summary>
        /// If true, add a separator between the content the prefix element and the input.
        /// </summary>
        /// <param name="value">When true, add a separator between the content the prefix element and the input.</param>
        public MultiSelectPrefixOptionsSettingsBuilder Separator(bool value)
        {
            // Stored as given. This builder has no parameterless shorthand.
            this.Container.Separator = value;
            return this;
        }
    }
}
