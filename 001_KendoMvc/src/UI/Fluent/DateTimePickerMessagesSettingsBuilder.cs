namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="DateTimePickerMessagesSettings"/>.
    /// </summary>
    public class DateTimePickerMessagesSettingsBuilder
    {
        public DateTimePickerMessagesSettingsBuilder(DateTimePickerMessagesSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Sets the text of the week column header.
        /// </summary>
        public DateTimePickerMessagesSettingsBuilder WeekColumnHeader(string value)
        {
            Container.WeekColumnHeader = value;
            return this;
        }

        protected DateTimePickerMessagesSettings Container { get; private set; }
    }
}
