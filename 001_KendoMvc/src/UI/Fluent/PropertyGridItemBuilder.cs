/*
 * Fills in one PropertyGridItem by writing directly into the instance passed to the constructor.
 * The caller owns that item, so each call changes it at once and a later call overwrites an
 * earlier one. Nested configuration through Editor(configurator) and Items hands the same item,
 * view context and URL generator to child builders. Field with an expression turns the lambda into
 * a member path. For plain model types it also reads the display name and format from MVC model
 * metadata, then falls back to a title made from the field name.
 */
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.Extensions.DependencyInjection;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    public class PropertyGridItemBuilder<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// The item being configured, shared with the caller; there is no separate build step.
        /// </summary>
        private readonly PropertyGridItem container;
        private readonly ViewContext viewContext;
        private readonly IUrlGenerator generator;

        public PropertyGridItemBuilder(PropertyGridItem settings, ViewContext viewContext, IUrlGenerator generator)
        {
            this.container = settings;
            this.viewContext = viewContext;
            this.generator = generator;
        }

        /// <summary>
        /// The editor builder receives this same item and sets Editor and EditorComponent on it. A
        /// later Editor(string) call replaces only the Editor name and leaves EditorComponent as it
        /// is.
        /// </summary>
        public PropertyGridItemBuilder<T> Editor(Action<PropertyGridItemEditorBuilder<T>> configurator)
        {
            configurator(new PropertyGridItemEditorBuilder<T>(container, viewContext, generator));

            return this;
        }

        /// <summary>
        /// Child items go into this item's own Items collection and share its view context and
        /// generator.
        /// </summary>
        public PropertyGridItemBuilder<T> Items(Action<PropertyGridItemFactory<T>> configurator)
        {
            configurator(new PropertyGridItemFactory<T>(container.Items, viewContext, generator));

            return this;
        }

        public PropertyGridItemBuilder<T> Description(string value)
        {
            container.Description = value;

            return this;
        }

        public PropertyGridItemBuilder<T> Editable(bool value)
        {
            container.Editable = value;

            return this;
        }

        public PropertyGridItemBuilder<T> Editor(string value)
        {
            container.Editor = value;

            return this;
        }

        /// <summary>
        /// The order matters: validate, store the member path, read metadata, then fall back to a
        /// derived title.
        /// </summary>
        public PropertyGridItemBuilder<T> Field<TValue>(Expression<Func<T, TValue>> expression)
        {
            // For plain types only, an expression that IsBindable rejects throws
            // InvalidOperationException before anything on the item is changed.
            if((typeof(T)).IsPlainType() && !expression.IsBindable())
            {
                throw new InvalidOperationException(Kendo.Mvc.Resources.Exceptions.MemberExpressionRequired);
            }

            container.Field = expression.MemberWithoutInstance();

            // The model expression is built against an empty ViewDataDictionary and a fresh
            // ModelStateDictionary, so only type metadata is read, not request values. Title and
            // Format are overwritten here, possibly with null, even if they were set earlier.
            if ((typeof(T)).IsPlainType())
            {
                var provider = viewContext.HttpContext.RequestServices.GetRequiredService<IModelMetadataProvider>();
                var metadata = new ModelExpressionProvider(provider).CreateModelExpression(new ViewDataDictionary<T>(provider, new ModelStateDictionary()), expression).Metadata;
                container.Title = metadata.DisplayName;
                container.Format = metadata.DisplayFormatString;
            }

            // Runs for non-plain types too, and for plain types whose metadata gave no display
            // name. When AsTitle returns the field string unchanged, Title stays empty.
            if (string.IsNullOrEmpty(container.Title))
            {
                var title = container.Field.AsTitle();
                if (title != container.Field)
                {
                    container.Title = title;
                }
            }

            return this;
        }

        /// <summary>
        /// Stores the string as given and skips the metadata lookup and the title fallback.
        /// </summary>
        public PropertyGridItemBuilder<T> Field(string value)
        {
            container.Field = value;

            return this;
        }

        public PropertyGridItemBuilder<T> FieldType(string value)
        {
            container.FieldType = value;

            return this;
        }

        public PropertyGridItemBuilder<T> Format(string value)
        {
            container.Format = value;

            return this;
        }

        public PropertyGridItemBuilder<T> Group(string value)
        {
            container.Group = value;

            return this;
        }

        public PropertyGridItemBuilder<T> Template(string value)
        {
            container.Template = value;

            return this;
        }

        public PropertyGridItemBuilder<T> TemplateId(string value)
        {
            container.TemplateId = value;

            return this;
        }

        /// <summary>
        /// Writes to the same Template property as Template(string), so whichever of the two runs
        /// last wins.
        /// </summary>
        public PropertyGridItemBuilder<T> TemplateView(IHtmlContent value)
        {
            container.Template = value.ToHtmlString();

            return this;
        }

        public PropertyGridItemBuilder<T> TemplateHandler(string value)
        {
            container.TemplateHandler = value;

            return this;
        }

        /// <summary>
        /// Writes the rendered template into TemplateHandler, the same property
        /// TemplateHandler(string) sets, not into Template.
        /// </summary>
        public PropertyGridItemBuilder<T> Template<TModel>(TemplateBuilder<TModel> template)
        {
            container.TemplateHandler = template.ToHtmlString();

            return this;
        }
    }
}
