using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the DatePickerBase's dateInputs message.
    /// </summary>
    public class DatePickerBaseMessagesDateInputSettingsBuilder
    {
        /// <summary>
        /// Every setter writes straight into this shared settings object; nothing is buffered, so
        /// the builder has no separate build step.
        /// </summary>
        private readonly DatePickerBaseMessagesDateInputSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="DatePickerBaseMessagesDateInputSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The DatePickerBase's dateInputs messages settings.</param>
        public DatePickerBaseMessagesDateInputSettingsBuilder(DatePickerBaseMessagesDateInputSettings settings)
        {
            // The settings are not checked for null here, so a null argument surfaces only when
            // the first setter runs, as a NullReferenceException.
            container = settings;
        }

        /// <summary>
        /// The title of the dateInput.
        /// </summary>
        /// <param name="value">The year's title.</param>
        public DatePickerBaseMessagesDateInputSettingsBuilder Year(string value)
        {
            // Each setter overwrites any earlier value for its date part, so calling it twice
            // keeps the last value; null and empty strings are stored as given.
            container.Year = value;
            return this;
        }

        /// <summary>
        /// The title of the dateInput.
        /// </summary>
        /// <param name="value">The month's title.</param>
        public DatePickerBaseMessagesDateInputSettingsBuilder Month(string value)
        {
            container.Month = value;
            return this;
        }

        /// <summary>
        /// The title of the dateInput.
        /// </summary>
        /// <param name="value">The day's title.</param>
        public DatePickerBaseMessagesDateInputSettingsBuilder Day(string value)
        {
            container.Day = value;
            return this;
        }

        /// <summary>
        /// The title of the dateInput.
        /// </summary>
        /// <param name="value">The weekday's title.</param>
        public DatePickerBaseMessagesDateInputSettingsBuilder Weekday(string value)
        {
            // Weekday is set apart from Day, so the day-of-month part and the weekday name part
            // can carry different titles.
            container.Weekday = value;
            return this;
        }

        /// <summary>
        /// The title of the dateInput.
        /// </summary>
        /// <param name="value">The hour's title.</param>
        public DatePickerBaseMessagesDateInputSettingsBuilder Hour(string value)
        {
            container.Hour = value;
            return this;
        }

        /// <summary>
        /// The title of the dateInput.
        /// </summary>
        /// <param name="value">The minute's title.</param>
        public DatePickerBaseMessagesDateInputSettingsBuilder Minute(string value)
        {
            container.Minute = value;
            return this;
        }

        /// <summary>
        /// The title of the dateInput.
        /// </summary>
        /// <param name="value">The second's title.</param>
        public DatePickerBaseMessagesDateInputSettingsBuilder Second(string value)
        {
            container.Second = value;
            return this;
        }

        /// <summary>
        /// The title of the dateInput.
        /// </summary>
        /// <param name="value">The dayperiod's title.</param>
        public DatePickerBaseMessagesDateInputSettingsBuilder Dayperiod(string value)
        {
            // Dayperiod is the title for the AM/PM part of the date input. Like the other setters
            // it returns this, so calls can be chained in any order.
            container.Dayperiod = value;
            return this;
        }
    }
}
