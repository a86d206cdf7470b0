/*
 * Suffix-option builders that match the prefix ones: each writes straight into the settings object
 * given to its constructor and returns itself for chaining. SuffixOptionsSettingsBuilder sets
 * icon, template and separator values. Its delegate-taking Icon overload wraps the settings'
 * IconSettings in a SuffixOptionsIconSettingsBuilder and passes it to the caller. The builders
 * keep a reference to the settings instead of a copy, so each call changes the object the caller
 * supplied.
 */
using System;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class SuffixOptionsIconSettingsBuilder : IHideObjectMembers
    {
        private readonly SuffixOptionsIconSettings container;

        public SuffixOptionsIconSettingsBuilder(SuffixOptionsIconSettings settings)
        {
            container = settings;
        }

        public SuffixOptionsIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }

        public SuffixOptionsIconSettingsBuilder Variant(string value)
        {
            container.Variant = value;
            return this;
        }
    }

    public class SuffixOptionsSettingsBuilder : IHideObjectMembers
    {
        private readonly SuffixOptionsSettings container;

        public SuffixOptionsSettingsBuilder(SuffixOptionsSettings settings)
        {
            container = settings;
        }

        public SuffixOptionsSettingsBuilder Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        public SuffixOptionsSettingsBuilder Icon(Action<SuffixOptionsIconSettingsBuilder> configurator)
        {
            // Empties the string Icon first so the icon is described only through IconSettings,
            // unless Icon(string) is called again afterwards.
            container.Icon = null;
            configurator(new SuffixOptionsIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public SuffixOptionsSettingsBuilder Template(string value)
        {
            container.Template = value;
            return this;
        }
        public SuffixOptionsSettingsBuilder TemplateId(string value)
        {
            container.TemplateId = value;
            return this;
        }

        public SuffixOptionsSettingsBuilder TemplateView(IHtmlContent value)
        {
            // Template(string) and this overload share the Template property, so the last call
            // overwrites the earlier one.
            container.Template = value.ToHtmlString();
            return this;
        }

        public SuffixOptionsSettingsBuilder TemplateHandler(string value)
        {
            container.TemplateHandler = value;
            return this;
        }

        public SuffixOptionsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // The rendered TemplateBuilder output goes to TemplateHandler, not to Template, so it
            // overwrites any value from TemplateHandler(string).
            container.TemplateHandler = template.ToHtmlString();
            return this;
        }

        public SuffixOptionsSettingsBuilder Separator(bool value)
        {
            container.Separator = value;
            return this;
        }
    }
}
