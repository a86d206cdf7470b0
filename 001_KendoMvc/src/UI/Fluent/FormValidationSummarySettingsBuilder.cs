namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the fluent interface for configuring the form validation summary settings.
    /// </summary>
    public class FormValidationSummarySettingsBuilder<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// Every method writes into this settings object rather than a copy, so changes show up
        /// wherever the caller's instance is read.
        /// </summary>
        private readonly FormValidationSummarySettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormValidationSummarySettingsBuilder{T}" /> class.
        /// </summary>
        /// <param name="settings">The validation summary settings to configure.</param>
        public FormValidationSummarySettingsBuilder(FormValidationSummarySettings settings)
        {
            // The builder keeps the caller's instance; a null here is only noticed when a setter
            // first runs.
            container = settings;
        }

        /// <summary>
        /// Sets the container of the component
        /// </summary>
        /// <param name="value">The container.</param>
        public FormValidationSummarySettingsBuilder<T> Container(string value)
        {
            container.Container = value;
            // Returning this lets calls chain; each setter overwrites any earlier value.
            return this;
        }

        /// <summary>
        /// Enables or disables the validation summary.
        /// </summary>
        /// <param name="value">if set to <c>true</c> the validation summary will be enabled.</param>
        public FormValidationSummarySettingsBuilder<T> Enable(bool value)
        {
            // Only this flag is set; Container and the template values stay as they are when the
            // summary is disabled.
            container.Enabled = value;

            return this;
        }

        /// <summary>
        /// Sets the value of the Template property. 
        /// </summary>
        /// <param name="value">The value that will be assigned to the property.</param>
        public FormValidationSummarySettingsBuilder<T> Template(string value)
        {
            container.Template = value;
            return this;
        }

        /// <summary>
        /// Sets the id of the script that holds the template
        /// </summary>
        /// <param name="value">The value that will be assigned to the property.</param>
        public FormValidationSummarySettingsBuilder<T> TemplateId(string value)
        {
            // TemplateId is kept apart from Template, so setting one leaves the other as it was.
            container.TemplateId = value;
            return this;
        }

        /// <summary>
        /// Sets the template from a view, partial, or a script
        /// </summary>
        /// <param name="value">The value that will be assigned to the property.</param>
        public FormValidationSummarySettingsBuilder<T> TemplateView(Microsoft.AspNetCore.Html.IHtmlContent value)
        {
            // The rendered view markup is stored in Template, so this and Template replace each
            // other and the last call wins.
            container.Template = value.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Sets the value of the TemplateHandler property. 
        /// </summary>
        /// <param name="value">The value that will be assigned to the property.</param>
        public FormValidationSummarySettingsBuilder<T> TemplateHandler(string value)
        {
            container.TemplateHandler = value;
            return this;
        }
    }
}
