/*
 * Fluent configuration for one column of a file manager's grid view: each method copies its
 * argument onto the column settings object given to the constructor and returns the same builder,
 * so calls can be chained. Several methods share a target property, so the last call to write it
 * wins. HeaderTemplate(string) and HeaderTemplateView both set HeaderTemplate, while the generic
 * HeaderTemplate overload and HeaderTemplateHandler both set HeaderTemplateHandler. The Template
 * members pair up the same way.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Html;
    using Kendo.Mvc.Extensions;

    using Kendo.Mvc.UI;

    public class FileManagerViewsGridSettingsColumnBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Settings object that every setter writes into; the builder keeps no state of its own.
        /// </summary>
        private readonly FileManagerViewsGridSettingsColumn container;

        public FileManagerViewsGridSettingsColumnBuilder(FileManagerViewsGridSettingsColumn settings)
        {
            container = settings;
        }

        public FileManagerViewsGridSettingsColumnBuilder Encoded(bool value)
        {
            container.Encoded = value;
            return this;
        }

        public FileManagerViewsGridSettingsColumnBuilder HeaderTemplate(string value)
        {
            container.HeaderTemplate = value;
            return this;
        }

        public FileManagerViewsGridSettingsColumnBuilder HeaderTemplateId(string value)
        {
            container.HeaderTemplateId = value;
            return this;
        }

        public FileManagerViewsGridSettingsColumnBuilder HeaderTemplateView(IHtmlContent value)
        {
            // The HTML content is turned into a string by ToHtmlString and stored as a plain
            // header template, the same slot that HeaderTemplate(string) fills.
            container.HeaderTemplate = value.ToHtmlString();
            return this;
        }

        public FileManagerViewsGridSettingsColumnBuilder HeaderTemplateHandler(string value)
        {
            container.HeaderTemplateHandler = value;
            return this;
        }

        public FileManagerViewsGridSettingsColumnBuilder HeaderTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.HeaderTemplateHandler = template.ToHtmlString();
            return this;
        }

        public FileManagerViewsGridSettingsColumnBuilder Sortable(bool value)
        {
            container.Sortable = value;
            return this;
        }

        public FileManagerViewsGridSettingsColumnBuilder Template(string value)
        {
            container.Template = value;
            return this;
        }

        public FileManagerViewsGridSettingsColumnBuilder TemplateId(string value)
        {
            container.TemplateId = value;
            return this;
        }

        public FileManagerViewsGridSettingsColumnBuilder TemplateView(IHtmlContent value)
        {
            container.Template = value.ToHtmlString();
            return this;
        }

        public FileManagerViewsGridSettingsColumnBuilder TemplateHandler(string value)
        {
            container.TemplateHandler = value;
            return this;
        }

        public FileManagerViewsGridSettingsColumnBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // Mirrors the generic HeaderTemplate: the rendered output lands in TemplateHandler,
            // replacing any value set earlier by TemplateHandler.
            container.TemplateHandler = template.ToHtmlString();
            return this;
        }

        public FileManagerViewsGridSettingsColumnBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }

        public FileManagerViewsGridSettingsColumnBuilder Width(double value)
        {
            // Width is stored as a bare number with no unit attached.
            container.Width = value;
            return this;
        }

        public FileManagerViewsGridSettingsColumnBuilder Field(string value)
        {
            // The field name is stored exactly as given; nothing here checks it against a model.
            container.Field = value;
            return this;
        }
    }
}
