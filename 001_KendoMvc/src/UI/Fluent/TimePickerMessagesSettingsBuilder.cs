namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="TimePickerMessagesSettings"/>.
    /// </summary>
    public class TimePickerMessagesSettingsBuilder
    {
        public TimePickerMessagesSettingsBuilder(TimePickerMessagesSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Sets the text of the Now button.
        /// </summary>
        public TimePickerMessagesSettingsBuilder Now(string value)
        {
            Container.Now = value;
            return this;
        }

        /// <summary>
        /// Sets the label of the hour column.
        /// </summary>
        public TimePickerMessagesSettingsBuilder Hour(string value)
        {
            Container.Hour = value;
            return this;
        }

        /// <summary>
        /// Sets the label of the minute column.
        /// </summary>
        public TimePickerMessagesSettingsBuilder Minute(string value)
        {
            Container.Minute = value;
            return this;
        }

        /// <summary>
        /// Sets the label of the second column.
        /// </summary>
        public TimePickerMessagesSettingsBuilder Second(string value)
        {
            Container.Second = value;
            return this;
        }

        /// <summary>
        /// Sets the label of the millisecond column.
        /// </summary>
        public TimePickerMessagesSettingsBuilder Millisecond(string value)
        {
            Container.Millisecond = value;
            return this;
        }

        /// <summary>
        /// Sets the text of the Cancel button.
        /// </summary>
        public TimePickerMessagesSettingsBuilder Cancel(string value)
        {
            Container.Cancel = value;
            return this;
        }

        /// <summary>
        /// Sets the text of the Set button.
        /// </summary>
        public TimePickerMessagesSettingsBuilder Set(string value)
        {
            Container.Set = value;
            return this;
        }

        protected TimePickerMessagesSettings Container { get; private set; }
    }
}
