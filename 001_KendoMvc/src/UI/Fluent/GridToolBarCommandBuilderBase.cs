/*
 * Shared base for fluent toolbar command builders that set a command's text, icon class and HTML
 * attributes. TBuilder is the concrete subclass, so chained calls keep its extra methods.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    public abstract class GridToolBarCommandBuilderBase<TModel, TCommand, TBuilder> : IHideObjectMembers
        where TModel : class
        where TCommand : GridActionCommandBase
        where TBuilder : GridToolBarCommandBuilderBase<TModel,TCommand,TBuilder>
    {
        protected GridToolBarCommandBuilderBase(TCommand command)
        {
            Command = command;
        }

        public TBuilder Text(string text)
        {
            Command.Text = text;
            // The constraint makes TBuilder a subclass of this type; returning null would need a
            // subclass that passes another type as TBuilder.
            return this as TBuilder;
        }

        public TBuilder IconClass(string iconClass)
        {
            Command.IconClass = iconClass;
            return this as TBuilder;
        }

        public TBuilder HtmlAttributes(object attributes)
        {
            // An anonymous object is turned into a dictionary first, so both overloads merge the
            // same way.
            return HtmlAttributes(attributes.ToDictionary());
        }

        public TBuilder HtmlAttributes(IDictionary<string, object> attributes)
        {
            // Attributes are merged into the command's existing ones, so repeated calls add to
            // them.
            Command.HtmlAttributes.Merge(attributes);

            return this as TBuilder;
        }
        protected TCommand Command { get; private set; }
    }
}
