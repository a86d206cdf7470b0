/*
 * Configures a SkeletonContainer through chained setters that write onto the component given to
 * the constructor. Grid options are edited in place through a SkeletonContainerGridSettingsBuilder
 * over the container's existing Grid object. Template content can arrive four ways that share two
 * properties: Template(string) and TemplateView both write Template, while TemplateHandler and
 * Template<TModel> both write TemplateHandler, so within each pair the later call replaces the
 * earlier one.
 */
using System.IO;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;
using System;
using Kendo.Mvc.Infrastructure;
using System.Linq.Expressions;

namespace Kendo.Mvc.UI.Fluent
{
    public class SkeletonContainerBuilder : WidgetBuilderBase<SkeletonContainer, SkeletonContainerBuilder>
    {
        private readonly SkeletonContainer container;

        public SkeletonContainerBuilder(SkeletonContainer component) : base(component)
        {
            container = component;
        }

        /// <summary>
        /// The configurator runs immediately and edits container.Grid itself rather than a copy.
        /// </summary>
        public SkeletonContainerBuilder Grid(Action<SkeletonContainerGridSettingsBuilder> configurator) 
        {
            configurator(new SkeletonContainerGridSettingsBuilder(container.Grid));
            return this;
        }
    
        public SkeletonContainerBuilder Height(string value) 
        {
            container.Height = value;
            return this;
        }

        public SkeletonContainerBuilder Template(string value) 
        {
            container.Template = value;
            return this;
        }

        public SkeletonContainerBuilder TemplateId(string value) 
        {
            container.TemplateId = value;
            return this;
        }
        /// <summary>Sets the Html of the template using the Razor Helper.</summary>
        /// <param name="value">The value.</param>
        public SkeletonContainerBuilder TemplateView(IHtmlContent value)
        {
            // The Razor content is turned into a string once, at this call, and stored as
            // Template.
            container.Template = value.ToHtmlString();
            return this;
        }

        /// <summary>Sets the Javascript template handler name as a string.</summary>
        /// <param name="value">The value.</param>
        public SkeletonContainerBuilder TemplateHandler(string value)
        {
            container.TemplateHandler = value;
            return this;
        }

        /// <summary>Sets the Javascript template.</summary>
        /// <param name="template">The template.</param>
        public SkeletonContainerBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // Unlike the Template(string) overload, this one stores its output in TemplateHandler,
            // not Template.
            container.TemplateHandler = template.ToHtmlString();
            return this;
        }

        public SkeletonContainerBuilder Width(string value) 
        {
            container.Width = value;
            return this;
        }

        public SkeletonContainerBuilder Animation(SkeletonContainerAnimation value) 
        {
            container.Animation = value;
            return this;
        }
    }
}
