/*
 * Holds one grid column and supplies the setters shared by the concrete column builders, each
 * writing straight onto Column.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The settings every grid column shares. TBuilder is the concrete builder, so chained calls
    /// keep its own methods.
    /// </summary>
    public abstract class GridColumnBuilder<TColumn, TBuilder> : IHideObjectMembers
        where TColumn : IGridColumn
        where TBuilder : GridColumnBuilder<TColumn, TBuilder>
    {
        protected GridColumnBuilder(TColumn column)
        {
            Column = column;
        }

        /// <summary>
        /// Public, unlike the command builders' protected Command, so code outside the builder can
        /// reach the column being configured.
        /// </summary>
        public TColumn Column { get; private set; }

        public TBuilder Title(string text)
        {
            Column.Title = text;
            return this as TBuilder;
        }

        /// <summary>
        /// A number is taken as pixels.
        /// </summary>
        public TBuilder Width(int pixelWidth)
        {
            // Appends the unit: Width(120) stores "120px", while the string overload stores its
            // value unchanged, e.g. "20%".
            Column.Width = pixelWidth + "px";
            return this as TBuilder;
        }

        public TBuilder Width(string value)
        {
            Column.Width = value;
            return this as TBuilder;
        }

        public TBuilder Hidden(bool value)
        {
            Column.Hidden = value;
            return this as TBuilder;
        }

        public TBuilder Hidden()
        {
            return Hidden(true);
        }

        public TBuilder Locked(bool value)
        {
            Column.Locked = value;
            return this as TBuilder;
        }

        public TBuilder ClientHeaderTemplate(string template)
        {
            Column.ClientHeaderTemplate = template;
            return this as TBuilder;
        }

        public TBuilder HtmlAttributes(object attributes)
        {
            return HtmlAttributes(attributes.ToDictionary());
        }

        public TBuilder HtmlAttributes(IDictionary<string, object> attributes)
        {
            // Clearing first makes each call replace the whole attribute set: a call with key a
            // and then one with key b leaves only b. Command builders merge without clearing.
            Column.HtmlAttributes.Clear();
            Column.HtmlAttributes.Merge(attributes);
            return this as TBuilder;
        }

        public TBuilder HeaderHtmlAttributes(object attributes)
        {
            return HeaderHtmlAttributes(attributes.ToDictionary());
        }

        public TBuilder HeaderHtmlAttributes(IDictionary<string, object> attributes)
        {
            // Header attributes are a separate dictionary, cleared and refilled the same way; body
            // attributes are untouched.
            Column.HeaderHtmlAttributes.Clear();
            Column.HeaderHtmlAttributes.Merge(attributes);
            return this as TBuilder;
        }
    }
}
