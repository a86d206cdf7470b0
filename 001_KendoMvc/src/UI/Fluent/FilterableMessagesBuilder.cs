/*
 * Sets the texts of a filter menu by writing each string into the FilterableMessages object passed
 * to the constructor and returning the builder for chaining. The builder holds no state of its own
 * beyond that reference, so several builders over the same messages object write to the same place
 * and the last write to a text wins. Values are stored as given, including null or empty strings,
 * and none is checked or formatted here.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the texts of the grid's filter menus.
    /// </summary>
    public class FilterableMessagesBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The messages object shared with the component being configured; it is never replaced,
        /// and only its properties are set.
        /// </summary>
        private readonly FilterableMessages messages;

        public FilterableMessagesBuilder(FilterableMessages messages)
        {
            this.messages = messages;
        }

        public FilterableMessagesBuilder Info(string value)
        {
            messages.Info = value;
            return this;
        }

        public FilterableMessagesBuilder Filter(string value)
        {
            messages.Filter = value;
            return this;
        }

        public FilterableMessagesBuilder Clear(string value)
        {
            messages.Clear = value;
            return this;
        }

        public FilterableMessagesBuilder IsTrue(string value)
        {
            messages.IsTrue = value;
            return this;
        }

        public FilterableMessagesBuilder IsFalse(string value)
        {
            messages.IsFalse = value;
            return this;
        }

        public FilterableMessagesBuilder And(string value)
        {
            messages.And = value;
            return this;
        }

        public FilterableMessagesBuilder Or(string value)
        {
            messages.Or = value;
            return this;
        }

        public FilterableMessagesBuilder SelectValue(string value)
        {
            messages.SelectValue = value;
            return this;
        }

        public FilterableMessagesBuilder Operator(string value)
        {
            messages.Operator = value;
            return this;
        }

        public FilterableMessagesBuilder Value(string value)
        {
            messages.Value = value;
            return this;
        }

        public FilterableMessagesBuilder Cancel(string value)
        {
            messages.Cancel = value;
            return this;
        }

        public FilterableMessagesBuilder Search(string value)
        {
            messages.Search = value;
            return this;
        }

        public FilterableMessagesBuilder CheckAll(string value)
        {
            messages.CheckAll = value;
            return this;
        }

        /// <summary>
        /// Stored as a raw format string; this builder does not fill in or check its placeholders.
        /// </summary>
        public FilterableMessagesBuilder SelectedItemsFormat(string value)
        {
            messages.SelectedItemsFormat = value;
            return this;
        }
    }
}
