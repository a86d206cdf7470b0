/*
 * Fills in the suffix settings object that the caller passes in. Every method writes to that
 * container and returns the builder. Template(string) and TemplateView share the Template
 * property, so the later call of the two wins. TemplateHandler and the generic Template overload
 * share TemplateHandler, while TemplateId is kept apart.
 */
using System;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the suffix adornment of a MaskedTextBox: its icon, template and separator.
    /// </summary>
    public class MaskedTextBoxSuffixOptionsSettingsBuilder
    {
        public MaskedTextBoxSuffixOptionsSettingsBuilder(MaskedTextBoxSuffixOptionsSettings container)
        {
            Container = container;
        }

        protected MaskedTextBoxSuffixOptionsSettings Container
        {
            get;
            private set;
        }

        public MaskedTextBoxSuffixOptionsSettingsBuilder Icon(string icon)
        {
            Container.Icon = icon;
            return this;
        }

        public MaskedTextBoxSuffixOptionsSettingsBuilder Icon(Action<MaskedTextBoxSuffixOptionsIconSettingsBuilder> configurator)
        {
            // Hands the container's MaskedTextBox reference to the icon settings first, so the
            // icon sub-builder works against the same widget as the suffix.
            Container.IconSettings.MaskedTextBox = Container.MaskedTextBox;
            configurator(new MaskedTextBoxSuffixOptionsIconSettingsBuilder(Container.IconSettings));
            return this;
        }

        public MaskedTextBoxSuffixOptionsSettingsBuilder Template(string value)
        {
            Container.Template = value;
            return this;
        }

        public MaskedTextBoxSuffixOptionsSettingsBuilder TemplateId(string templateId)
        {
            Container.TemplateId = templateId;
            return this;
        }

        public MaskedTextBoxSuffixOptionsSettingsBuilder TemplateView(IHtmlContent templateView)
        {
            // PartialViewToString turns the HTML content into a string, which is then stored as
            // the template text.
            Container.Template = templateView.PartialViewToString();
            return this;
        }

        public MaskedTextBoxSuffixOptionsSettingsBuilder TemplateHandler(string templateHandler)
        {
            Container.TemplateHandler = templateHandler;
            return this;
        }

        public MaskedTextBoxSuffixOptionsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // The generic overload writes TemplateHandler, not Template, and overwrites whatever
            // handler name was there before.
            Container.TemplateHandler = template.ToString();
            return this;
        }

        public MaskedTextBoxSuffixOptionsSettingsBuilder Separator(bool value)
        {
            Container.Separator = value;
            return this;
        }
    }
}
