/*
 * Fills a ComboBoxSuffixOptionsSettings object through chained calls: each call writes one
 * property of the container passed to the constructor and returns the same builder.
 * Template(string) and TemplateView both write Template, and TemplateHandler and Template<TModel>
 * both write TemplateHandler. Of two calls on the same property, only the later one's value
 * remains.
 */
using System;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the suffix adornment of a ComboBox: its icon, template and separator.
    /// </summary>
    public class ComboBoxSuffixOptionsSettingsBuilder
    {
        public ComboBoxSuffixOptionsSettingsBuilder(ComboBoxSuffixOptionsSettings container)
        {
            Container = container;
        }

        protected ComboBoxSuffixOptionsSettings Container
        {
            get;
            private set;
        }

        public ComboBoxSuffixOptionsSettingsBuilder Icon(string icon)
        {
            Container.Icon = icon;
            return this;
        }

        public ComboBoxSuffixOptionsSettingsBuilder Icon(Action<ComboBoxSuffixOptionsIconSettingsBuilder> configurator)
        {
            // Copies the container's ComboBox reference onto the icon settings before the
            // configurator runs. The icon settings therefore refer to the same ComboBox as the
            // suffix settings.
            Container.IconSettings.ComboBox = Container.ComboBox;
            configurator(new ComboBoxSuffixOptionsIconSettingsBuilder(Container.IconSettings));
            return this;
        }

        public ComboBoxSuffixOptionsSettingsBuilder Template(string value)
        {
            Container.Template = value;
            return this;
        }

        public ComboBoxSuffixOptionsSettingsBuilder TemplateId(string templateId)
        {
            Container.TemplateId = templateId;
            return this;
        }

        public ComboBoxSuffixOptionsSettingsBuilder TemplateView(IHtmlContent templateView)
        {
            // PartialViewToString makes a string of the content, which becomes Template and
            // overwrites anything Template(string) stored.
            Container.Template = templateView.PartialViewToString();
            return this;
        }

        public ComboBoxSuffixOptionsSettingsBuilder TemplateHandler(string templateHandler)
        {
            Container.TemplateHandler = templateHandler;
            return this;
        }

        public ComboBoxSuffixOptionsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            Container.TemplateHandler = template.ToString();
            return this;
        }

        public ComboBoxSuffixOptionsSettingsBuilder Separator(bool value)
        {
            Container.Separator = value;
            return this;
        }
    }
}
