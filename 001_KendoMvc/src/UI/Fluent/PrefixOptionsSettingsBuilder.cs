/*
 * Two fluent builders fill the settings objects handed to their constructors; each setter writes
 * one property and returns the builder so calls can chain. PrefixOptionsSettingsBuilder sets icon,
 * template and separator options. Its Icon overload that takes a delegate wraps the settings'
 * IconSettings in a PrefixOptionsIconSettingsBuilder and hands that to the caller's delegate. The
 * builders hold a reference to the settings rather than a copy, so every change lands on the
 * object that was passed in.
 */
using System;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class PrefixOptionsIconSettingsBuilder : IHideObjectMembers
    {
        private readonly PrefixOptionsIconSettings container;

        public PrefixOptionsIconSettingsBuilder(PrefixOptionsIconSettings settings)
        {
            container = settings;
        }

        public PrefixOptionsIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }

        public PrefixOptionsIconSettingsBuilder Variant(string value)
        {
            container.Variant = value;
            return this;
        }
    }

    public class PrefixOptionsSettingsBuilder : IHideObjectMembers
    {
        private readonly PrefixOptionsSettings container;

        public PrefixOptionsSettingsBuilder(PrefixOptionsSettings settings)
        {
            container = settings;
        }

        public PrefixOptionsSettingsBuilder Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        public PrefixOptionsSettingsBuilder Icon(Action<PrefixOptionsIconSettingsBuilder> configurator)
        {
            // Clears any icon name set by the string overload before the nested builder fills
            // IconSettings. A later Icon(string) call sets the name again and leaves IconSettings
            // as it is.
            container.Icon = null;
            configurator(new PrefixOptionsIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public PrefixOptionsSettingsBuilder Template(string value)
        {
            container.Template = value;
            return this;
        }
        public PrefixOptionsSettingsBuilder TemplateId(string value)
        {
            container.TemplateId = value;
            return this;
        }

        public PrefixOptionsSettingsBuilder TemplateView(IHtmlContent value)
        {
            // Writes the same Template property as Template(string), so whichever of the two runs
            // last wins.
            container.Template = value.ToHtmlString();
            return this;
        }

        public PrefixOptionsSettingsBuilder TemplateHandler(string value)
        {
            container.TemplateHandler = value;
            return this;
        }

        public PrefixOptionsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // Unlike the string and IHtmlContent overloads, a TemplateBuilder is rendered into
            // TemplateHandler rather than Template.
            container.TemplateHandler = template.ToHtmlString();
            return this;
        }

        public PrefixOptionsSettingsBuilder Separator(bool value)
        {
            container.Separator = value;
            return this;
        }
    }
}
