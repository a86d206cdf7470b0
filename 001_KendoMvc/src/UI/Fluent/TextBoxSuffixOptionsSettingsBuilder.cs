/*
 * Fluent builder that writes suffix settings straight into the TextBoxSuffixOptionsSettings<T>
 * object given to its constructor. Each method changes that shared object and returns the same
 * builder, so calls can be chained. The nested Icon overload first copies the TextBox reference
 * into the icon sub-settings and then hands those sub-settings to a second builder. Several
 * methods write to the same field, so the last call to any of them wins.
 */
using System;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the suffix adornment of a TextBox: its icon, template and separator.
    /// </summary>
    public class TextBoxSuffixOptionsSettingsBuilder<T>
    {
        public TextBoxSuffixOptionsSettingsBuilder(TextBoxSuffixOptionsSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// The settings object every method writes into. Only the constructor sets it, and nothing
        /// here replaces it afterwards.
        /// </summary>
        protected TextBoxSuffixOptionsSettings<T> Container
        {
            get;
            private set;
        }

        public TextBoxSuffixOptionsSettingsBuilder<T> Icon(string icon)
        {
            Container.Icon = icon;
            return this;
        }

        public TextBoxSuffixOptionsSettingsBuilder<T> Icon(Action<TextBoxSuffixOptionsIconSettingsBuilder<T>> configurator)
        {
            // Copies the owning TextBox reference into the icon settings before the lambda runs,
            // so the icon builder works on settings that already hold it.
            Container.IconSettings.TextBox = Container.TextBox;
            configurator(new TextBoxSuffixOptionsIconSettingsBuilder<T>(Container.IconSettings));
            return this;
        }

        public TextBoxSuffixOptionsSettingsBuilder<T> Template(string value)
        {
            Container.Template = value;
            return this;
        }

        public TextBoxSuffixOptionsSettingsBuilder<T> TemplateId(string templateId)
        {
            Container.TemplateId = templateId;
            return this;
        }

        public TextBoxSuffixOptionsSettingsBuilder<T> TemplateView(IHtmlContent templateView)
        {
            // Renders the HTML content to a string and stores it in the same Template field that
            // Template(string) sets, so whichever of the two runs last wins.
            Container.Template = templateView.PartialViewToString();
            return this;
        }

        public TextBoxSuffixOptionsSettingsBuilder<T> TemplateHandler(string templateHandler)
        {
            Container.TemplateHandler = templateHandler;
            return this;
        }

        public TextBoxSuffixOptionsSettingsBuilder<T> Template<TModel>(TemplateBuilder<TModel> template)
        {
            // Stores the template builder's string form in TemplateHandler, the same field
            // TemplateHandler(string) sets, so the later call overwrites the earlier one.
            Container.TemplateHandler = template.ToString();
            return this;
        }

        public TextBoxSuffixOptionsSettingsBuilder<T> Separator(bool value)
        {
            Container.Separator = value;
            return this;
        }
    }
}
