/*
 * Fluent builder for the suffix adornment of a TextArea. Each method stores an icon, template or
 * separator option in the wrapped settings and returns the same builder. The icon is either a
 * plain name or set through a nested builder that first receives the settings' TextArea. Template,
 * TemplateView and TemplateId fill the template side, while TemplateHandler and the
 * TemplateBuilder overload fill the handler.
 */
using System;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the suffix adornment of a TextArea: its icon, template and separator.
    /// </summary>
    public class TextAreaSuffixOptionsSettingsBuilder
    {
        public TextAreaSuffixOptionsSettingsBuilder(TextAreaSuffixOptionsSettings container)
        {
            Container = container;
        }

        protected TextAreaSuffixOptionsSettings Container
        {
            get;
            private set;
        }

        public TextAreaSuffixOptionsSettingsBuilder Icon(string icon)
        {
            Container.Icon = icon;
            return this;
        }

        public TextAreaSuffixOptionsSettingsBuilder Icon(Action<TextAreaSuffixOptionsIconSettingsBuilder> configurator)
        {
            // Copy the TextArea reference into the icon settings before the action runs, so both
            // levels refer to the same TextArea.
            Container.IconSettings.TextArea = Container.TextArea;
            configurator(new TextAreaSuffixOptionsIconSettingsBuilder(Container.IconSettings));
            return this;
        }

        public TextAreaSuffixOptionsSettingsBuilder Template(string value)
        {
            Container.Template = value;
            return this;
        }

        public TextAreaSuffixOptionsSettingsBuilder TemplateId(string templateId)
        {
            Container.TemplateId = templateId;
            return this;
        }

        public TextAreaSuffixOptionsSettingsBuilder TemplateView(IHtmlContent templateView)
        {
            // The view is turned into a string and stored in Template, replacing any earlier
            // Template(string) value, and the reverse also holds.
            Container.Template = templateView.PartialViewToString();
            return this;
        }

        public TextAreaSuffixOptionsSettingsBuilder TemplateHandler(string templateHandler)
        {
            Container.TemplateHandler = templateHandler;
            return this;
        }

        public TextAreaSuffixOptionsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // Note that this overload sets TemplateHandler from template.ToString(), so it
            // competes with TemplateHandler(string), not with Template(string).
            Container.TemplateHandler = template.ToString();
            return this;
        }

        public TextAreaSuffixOptionsSettingsBuilder Separator(bool value)
        {
            Container.Separator = value;
            return this;
        }
    }
}
