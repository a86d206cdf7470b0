/*
 * Configures one FormItem. Simple setters write to the item passed in, and the editor builder gets
 * the item together with the view context and URL generator this builder was created with. A field
 * can be given as a string or as a lambda over the model, whose member path is turned into a
 * dotted name. The two Label overloads differ in what they keep: the string form replaces the
 * whole label settings object, while the configurator form reuses an existing one and creates it
 * only when none is set.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Linq.Expressions;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Configures an item of a form: its field, label, editor and layout.
    /// </summary>
    public class FormItemBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly FormItem container;
        private readonly ViewContext viewContext;
        private readonly IUrlGenerator generator;

        public FormItemBuilder(FormItem container, ViewContext viewContext, IUrlGenerator generator)
        {
            this.container = container;
            this.viewContext = viewContext;
            this.generator = generator;
        }

        public FormItemBuilder<T> Field(string value)
        {
            container.Field = value;
            return this;
        }

        /// <summary>
        /// The field named by a member of the model, e.g. m => m.Address.City gives "Address.City".
        /// </summary>
        public FormItemBuilder<T> Field<TValue>(Expression<Func<T, TValue>> expression)
        {
            container.Field = MemberName(expression.Body);
            return this;
        }

        private static string MemberName(Expression expression)
        {
            var member = expression as MemberExpression;
            if (member == null)
            {
                // A lambda typed to return object wraps a value-type member in a conversion, e.g.
                // m => (object)m.Age; unwrapping that one level reaches the member access.
                var unary = expression as UnaryExpression;
                member = unary?.Operand as MemberExpression;
            }

            if (member == null)
            {
                // Anything else, such as m => m itself or a method call, is rejected here.
                throw new ArgumentException("The expression must name a member of the model.", "expression");
            }

            var parent = member.Expression as MemberExpression;
            // Recursing on the parent walks back toward the parameter. For m.Address.City the
            // parent m.Address yields "Address", so the result is "Address.City". At m.Address the
            // parent is the parameter, not a member, so the recursion stops with the bare name.
            return parent == null ? member.Member.Name : MemberName(parent) + "." + member.Member.Name;
        }

        public FormItemBuilder<T> Id(string value)
        {
            container.Id = value;
            return this;
        }

        public FormItemBuilder<T> Title(string value)
        {
            container.Title = value;
            return this;
        }

        public FormItemBuilder<T> Hint(string value)
        {
            container.Hint = value;
            return this;
        }

        public FormItemBuilder<T> Label(string value)
        {
            // A fresh settings object replaces any earlier one and drops settings made through the
            // configurator overload.
            container.Label = new FormItemLabelSettings { Text = value };
            return this;
        }

        public FormItemBuilder<T> Label(Action<FormItemLabelSettingsBuilder<T>> configurator)
        {
            container.Label = container.Label ?? new FormItemLabelSettings();
            configurator(new FormItemLabelSettingsBuilder<T>(container.Label));
            return this;
        }

        public FormItemBuilder<T> Editor(Action<FormItemEditorBuilder<T>> configurator)
        {
            configurator(new FormItemEditorBuilder<T>(container, viewContext, generator));
            return this;
        }

        public FormItemBuilder<T> EditorTemplate(string value)
        {
            container.EditorTemplate = value;
            return this;
        }

        public FormItemBuilder<T> EditorTemplateHandler(string value)
        {
            container.EditorTemplateHandler = value;
            return this;
        }

        public FormItemBuilder<T> InputHtmlAttributes(object attributes)
        {
            // The attributes object is converted with ToDictionary and merged into the item's
            // existing InputHtmlAttributes rather than replacing them.
            container.InputHtmlAttributes.Merge(attributes.ToDictionary());
            return this;
        }

        public FormItemBuilder<T> ColSpan(double value)
        {
            container.ColSpan = value;
            return this;
        }

        public FormItemBuilder<T> ColSpan(Action<FormItemColSpanFactory<T>> configurator)
        {
            configurator(new FormItemColSpanFactory<T>(container.ColSpans));
            return this;
        }
    }
}
