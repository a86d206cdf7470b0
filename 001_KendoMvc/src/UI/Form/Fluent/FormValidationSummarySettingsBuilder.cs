/*
 * Fluent builder that writes validation-summary options into a settings object supplied by its
 * caller. Each setter assigns one property and returns the same builder, so calls chain.
 */
using Kendo.Mvc.UI.Form.Settings;

namespace Kendo.Mvc.UI.Form.Fluent
{
    public class FormValidationSummarySettingsBuilder<T> : IHideObjectMembers
        where T : class
    {
        private readonly FormValidationSummarySettings container;

        public FormValidationSummarySettingsBuilder(FormValidationSummarySettings settings)
        {
            // The settings instance is stored as given, so every setter changes the caller's
            // object directly and no separate build step is needed.
            container = settings;
        }

        public FormValidationSummarySettingsBuilder<T> Container(string value)
        {
            container.Container = value;
            return this;
        }

        public FormValidationSummarySettingsBuilder<T> Enable(bool value)
        {
            container.Enabled = value;
            return this;
        }

        public FormValidationSummarySettingsBuilder<T> Template(string value)
        {
            container.Template = value;
            return this;
        }

        public FormValidationSummarySettingsBuilder<T> TemplateId(string value)
        {
            container.TemplateId = value;
            return this;
        }

        /// <summary>
        /// Inside this explicit implementation, the unqualified GetType call resolves to
        /// object.GetType, so it does not call itself.
        /// </summary>
        System.Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
