/*
 * Fluent builder for the prefix adornment of a TextArea. It writes icon, template and separator
 * options into the wrapped settings and returns itself for chaining. The icon can be given as a
 * name or through a nested builder, which first receives the settings' TextArea. Template content
 * can come from a literal string, an id, an HTML view turned into a string, or a handler, either
 * named or built from a TemplateBuilder.
 */
using System;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the prefix adornment of a TextArea: its icon, template and separator.
    /// </summary>
    public class TextAreaPrefixOptionsSettingsBuilder
    {
        public TextAreaPrefixOptionsSettingsBuilder(TextAreaPrefixOptionsSettings container)
        {
            Container = container;
        }

        protected TextAreaPrefixOptionsSettings Container
        {
            get;
            private set;
        }

        public TextAreaPrefixOptionsSettingsBuilder Icon(string icon)
        {
            Container.Icon = icon;
            return this;
        }

        public TextAreaPrefixOptionsSettingsBuilder Icon(Action<TextAreaPrefixOptionsIconSettingsBuilder> configurator)
        {
            // Hand the TextArea reference down before the caller's action runs, so the nested icon
            // settings share it.
            Container.IconSettings.TextArea = Container.TextArea;
            configurator(new TextAreaPrefixOptionsIconSettingsBuilder(Container.IconSettings));
            return this;
        }

        public TextAreaPrefixOptionsSettingsBuilder Template(string value)
        {
            Container.Template = value;
            return this;
        }

        public TextAreaPrefixOptionsSettingsBuilder TemplateId(string templateId)
        {
            Container.TemplateId = templateId;
            return this;
        }

        public TextAreaPrefixOptionsSettingsBuilder TemplateView(IHtmlContent templateView)
        {
            // This writes Template, so it and Template(string) overwrite each other and the last
            // call wins.
            Container.Template = templateView.PartialViewToString();
            return this;
        }

        public TextAreaPrefixOptionsSettingsBuilder TemplateHandler(string templateHandler)
        {
            Container.TemplateHandler = templateHandler;
            return this;
        }

        public TextAreaPrefixOptionsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // The builder's text goes into TemplateHandler, not Template, replacing any value from
            // TemplateHandler(string).
            Container.TemplateHandler = template.ToString();
            return this;
        }

        public TextAreaPrefixOptionsSettingsBuilder Separator(bool value)
        {
            Container.Separator = value;
            return this;
        }
    }
}
