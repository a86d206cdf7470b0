namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="DatePickerMessagesSettings"/>.
    /// </summary>
    public class DatePickerMessagesSettingsBuilder
    {
        public DatePickerMessagesSettingsBuilder(DatePickerMessagesSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Sets the text of the week column header.
        /// </summary>
        public DatePickerMessagesSettingsBuilder WeekColumnHeader(string value)
        {
            Container.WeekColumnHeader = value;
            return this;
        }

        protected DatePickerMessagesSettings Container { get; private set; }
    }
}
