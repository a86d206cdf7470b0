/*
 * Fills a ComboBoxPrefixOptionsSettings object through chained calls: each call writes one
 * property of the container passed to the constructor and returns the same builder. Several
 * setters share a property. Template(string) and TemplateView both write Template. TemplateHandler
 * and Template<TModel> both write TemplateHandler. So when two of them are used, the later call
 * replaces the earlier value.
 */
using System;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the prefix adornment of a ComboBox: its icon, template and separator.
    /// </summary>
    public class ComboBoxPrefixOptionsSettingsBuilder
    {
        public ComboBoxPrefixOptionsSettingsBuilder(ComboBoxPrefixOptionsSettings container)
        {
            Container = container;
        }

        protected ComboBoxPrefixOptionsSettings Container
        {
            get;
            private set;
        }

        public ComboBoxPrefixOptionsSettingsBuilder Icon(string icon)
        {
            Container.Icon = icon;
            return this;
        }

        public ComboBoxPrefixOptionsSettingsBuilder Icon(Action<ComboBoxPrefixOptionsIconSettingsBuilder> configurator)
        {
            // Copies the container's ComboBox reference onto the icon settings before the
            // configurator runs. The nested icon settings then point at the same ComboBox as the
            // prefix settings.
            Container.IconSettings.ComboBox = Container.ComboBox;
            configurator(new ComboBoxPrefixOptionsIconSettingsBuilder(Container.IconSettings));
            return this;
        }

        public ComboBoxPrefixOptionsSettingsBuilder Template(string value)
        {
            Container.Template = value;
            return this;
        }

        public ComboBoxPrefixOptionsSettingsBuilder TemplateId(string templateId)
        {
            Container.TemplateId = templateId;
            return this;
        }

        public ComboBoxPrefixOptionsSettingsBuilder TemplateView(IHtmlContent templateView)
        {
            // PartialViewToString turns the content into a string, which is stored as Template,
            // replacing any string Template(string) set.
            Container.Template = templateView.PartialViewToString();
            return this;
        }

        public ComboBoxPrefixOptionsSettingsBuilder TemplateHandler(string templateHandler)
        {
            Container.TemplateHandler = templateHandler;
            return this;
        }

        public ComboBoxPrefixOptionsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            Container.TemplateHandler = template.ToString();
            return this;
        }

        public ComboBoxPrefixOptionsSettingsBuilder Separator(bool value)
        {
            Container.Separator = value;
            return this;
        }
    }
}
