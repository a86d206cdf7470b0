/*
 * Sets the texts shown in a grid's column menu. Each method overwrites one string on the messages
 * object supplied to the constructor and returns this builder, so texts that are never set keep
 * their existing values.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the texts of the grid's column menu.
    /// </summary>
    public class ColumnMenuMessagesBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The constructor stores this reference without a null check, and every setter writes
        /// through it.
        /// </summary>
        private readonly ColumnMenuMessages messages;

        public ColumnMenuMessagesBuilder(ColumnMenuMessages messages)
        {
            this.messages = messages;
        }

        public ColumnMenuMessagesBuilder Columns(string value)
        {
            messages.Columns = value;
            return this;
        }

        public ColumnMenuMessagesBuilder Filter(string value)
        {
            messages.Filter = value;
            return this;
        }

        /// <summary>
        /// SortAscending and SortDescending are separate texts, and setting one leaves the other
        /// unchanged.
        /// </summary>
        public ColumnMenuMessagesBuilder SortAscending(string value)
        {
            messages.SortAscending = value;
            return this;
        }

        public ColumnMenuMessagesBuilder SortDescending(string value)
        {
            messages.SortDescending = value;
            return this;
        }

        public ColumnMenuMessagesBuilder Settings(string value)
        {
            messages.Settings = value;
            return this;
        }

        /// <summary>
        /// Done and Settings are also independent properties with no link between them here.
        /// </summary>
        public ColumnMenuMessagesBuilder Done(string value)
        {
            messages.Done = value;
            return this;
        }

        /// <summary>
        /// Lock and Unlock each set only their own text.
        /// </summary>
        public ColumnMenuMessagesBuilder Lock(string value)
        {
            messages.Lock = value;
            return this;
        }

        public ColumnMenuMessagesBuilder Unlock(string value)
        {
            messages.Unlock = value;
            return this;
        }
    }
}
