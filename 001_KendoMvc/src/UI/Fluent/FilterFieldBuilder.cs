/*
 * Fluent setters for one filter field: the builder wraps a FilterField<T> it is handed and writes
 * each value straight into it, returning itself so calls chain. Nothing is validated or copied, so
 * a later call to the same setter replaces the earlier value, and the caller's field object sees
 * every change at once.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures a field of the filter.
    /// </summary>
    public class FilterFieldBuilder<T> : IHideObjectMembers
    {
        private readonly FilterField<T> field;

        public FilterFieldBuilder(FilterField<T> field)
        {
            this.field = field;
        }

        public FilterFieldBuilder<T> Name(string value)
        {
            field.Name = value;
            return this;
        }

        /// <summary>
        /// The client type of the field: "string", "number", "date" or "boolean".
        /// </summary>
        public FilterFieldBuilder<T> Type(string value)
        {
            field.Type = value;
            return this;
        }

        public FilterFieldBuilder<T> Label(string value)
        {
            field.Label = value;
            return this;
        }

        public FilterFieldBuilder<T> DefaultValue(object value)
        {
            field.DefaultValue = value;
            return this;
        }

        /// <summary>
        /// Stores only the handler name as given; the builder does not check that such a function
        /// exists.
        /// </summary>
        public FilterFieldBuilder<T> EditorTemplateHandler(string handler)
        {
            field.EditorTemplateHandler = handler;
            return this;
        }

        public FilterFieldBuilder<T> PreviewFormat(string value)
        {
            field.PreviewFormat = value;
            return this;
        }
    }
}
