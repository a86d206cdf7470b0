/*
 * Fills in the prefix settings object that the caller passes in. Every method writes to that
 * container and returns the builder. Template(string) and TemplateView both write the Template
 * property, so whichever runs later wins. TemplateHandler and the generic Template overload both
 * write TemplateHandler, and TemplateId has a property of its own.
 */
using System;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the prefix adornment of a MaskedTextBox: its icon, template and separator.
    /// </summary>
    public class MaskedTextBoxPrefixOptionsSettingsBuilder
    {
        public MaskedTextBoxPrefixOptionsSettingsBuilder(MaskedTextBoxPrefixOptionsSettings container)
        {
            Container = container;
        }

        protected MaskedTextBoxPrefixOptionsSettings Container
        {
            get;
            private set;
        }

        public MaskedTextBoxPrefixOptionsSettingsBuilder Icon(string icon)
        {
            Container.Icon = icon;
            return this;
        }

        public MaskedTextBoxPrefixOptionsSettingsBuilder Icon(Action<MaskedTextBoxPrefixOptionsIconSettingsBuilder> configurator)
        {
            // Copies the container's MaskedTextBox reference onto the icon settings before the
            // lambda runs, so the icon settings refer to the same widget as their parent.
            Container.IconSettings.MaskedTextBox = Container.MaskedTextBox;
            configurator(new MaskedTextBoxPrefixOptionsIconSettingsBuilder(Container.IconSettings));
            return this;
        }

        public MaskedTextBoxPrefixOptionsSettingsBuilder Template(string value)
        {
            Container.Template = value;
            return this;
        }

        public MaskedTextBoxPrefixOptionsSettingsBuilder TemplateId(string templateId)
        {
            Container.TemplateId = templateId;
            return this;
        }

        public MaskedTextBoxPrefixOptionsSettingsBuilder TemplateView(IHtmlContent templateView)
        {
            // Renders the HTML content to a string with PartialViewToString and stores that text
            // as the template.
            Container.Template = templateView.PartialViewToString();
            return this;
        }

        public MaskedTextBoxPrefixOptionsSettingsBuilder TemplateHandler(string templateHandler)
        {
            Container.TemplateHandler = templateHandler;
            return this;
        }

        public MaskedTextBoxPrefixOptionsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // Stores the template builder's string form in TemplateHandler, replacing any name set
            // earlier through TemplateHandler.
            Container.TemplateHandler = template.ToString();
            return this;
        }

        public MaskedTextBoxPrefixOptionsSettingsBuilder Separator(bool value)
        {
            Container.Separator = value;
            return this;
        }
    }
}
