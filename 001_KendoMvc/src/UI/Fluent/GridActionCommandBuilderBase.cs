/*
 * Holds one row command and gives every command builder the shared setters, each writing onto that
 * command and returning this cast to TBuilder so a chain keeps the concrete builder's own methods.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The settings every row command shares. TBuilder is the concrete builder.
    /// </summary>
    public abstract class GridActionCommandBuilderBase<TCommand, TBuilder> : IHideObjectMembers
        where TCommand : GridActionCommandBase
        where TBuilder : GridActionCommandBuilderBase<TCommand, TBuilder>
    {
        protected GridActionCommandBuilderBase(TCommand command)
        {
            Command = command;
        }

        protected TCommand Command { get; private set; }

        public TBuilder Text(string text)
        {
            Command.Text = text;
            // The cast works because each concrete builder names itself as TBuilder, as the
            // destroy builder does.
            return this as TBuilder;
        }

        public TBuilder IconClass(string iconClass)
        {
            Command.IconClass = iconClass;
            return this as TBuilder;
        }

        public TBuilder HtmlAttributes(object attributes)
        {
            // Converts the object with the ToDictionary extension and hands the result to the
            // dictionary overload.
            return HtmlAttributes(attributes.ToDictionary());
        }

        public TBuilder HtmlAttributes(IDictionary<string, object> attributes)
        {
            // Unlike the column builder, this merges without clearing first, so attributes from
            // earlier calls stay.
            Command.HtmlAttributes.Merge(attributes);
            return this as TBuilder;
        }

        /// <summary>
        /// A client template for the button, in place of the default one.
        /// </summary>
        public TBuilder Template(string template)
        {
            Command.Template = template;
            return this as TBuilder;
        }
    }
}
