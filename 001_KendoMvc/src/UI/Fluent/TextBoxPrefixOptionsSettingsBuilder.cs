/*
 * Fluent builder for the prefix adornment of a TextBox bound to type T. Setters store an icon,
 * template or separator option in the wrapped settings and return the same builder so calls chain.
 * The delegate form of Icon first gives the icon settings the container's TextBox, then runs the
 * caller's action on a nested builder. The four template routes write either Template, TemplateId
 * or TemplateHandler, and whichever call comes last wins.
 */
using System;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the prefix adornment of a TextBox: its icon, template and separator.
    /// </summary>
    public class TextBoxPrefixOptionsSettingsBuilder<T>
    {
        public TextBoxPrefixOptionsSettingsBuilder(TextBoxPrefixOptionsSettings<T> container)
        {
            Container = container;
        }

        protected TextBoxPrefixOptionsSettings<T> Container
        {
            get;
            private set;
        }

        public TextBoxPrefixOptionsSettingsBuilder<T> Icon(string icon)
        {
            Container.Icon = icon;
            return this;
        }

        public TextBoxPrefixOptionsSettingsBuilder<T> Icon(Action<TextBoxPrefixOptionsIconSettingsBuilder<T>> configurator)
        {
            // The icon settings get the same TextBox reference before the caller configures them.
            // The action runs at once, and a null action throws NullReferenceException after this
            // assignment.
            Container.IconSettings.TextBox = Container.TextBox;
            configurator(new TextBoxPrefixOptionsIconSettingsBuilder<T>(Container.IconSettings));
            return this;
        }

        public TextBoxPrefixOptionsSettingsBuilder<T> Template(string value)
        {
            Container.Template = value;
            return this;
        }

        public TextBoxPrefixOptionsSettingsBuilder<T> TemplateId(string templateId)
        {
            Container.TemplateId = templateId;
            return this;
        }

        public TextBoxPrefixOptionsSettingsBuilder<T> TemplateView(IHtmlContent templateView)
        {
            // This stores the view's string form in Template, overwriting a value from
            // Template(string) and being overwritten by it in turn.
            Container.Template = templateView.PartialViewToString();
            return this;
        }

        public TextBoxPrefixOptionsSettingsBuilder<T> TemplateHandler(string templateHandler)
        {
            Container.TemplateHandler = templateHandler;
            return this;
        }

        public TextBoxPrefixOptionsSettingsBuilder<T> Template<TModel>(TemplateBuilder<TModel> template)
        {
            // The TemplateBuilder's ToString result is written to TemplateHandler, replacing any
            // name set by TemplateHandler(string).
            Container.TemplateHandler = template.ToString();
            return this;
        }

        public TextBoxPrefixOptionsSettingsBuilder<T> Separator(bool value)
        {
            Container.Separator = value;
            return this;
        }
    }
}
