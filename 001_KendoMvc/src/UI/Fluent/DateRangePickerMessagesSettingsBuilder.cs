/*
 * Sets the start and end label texts of a date range picker by writing straight into the messages
 * object passed in; each setter returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the label texts of a date range picker.
    /// </summary>
    public class DateRangePickerMessagesSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This holds the picker's own messages object rather than a copy of it, so each setter
        /// changes the picker directly.
        /// </summary>
        private readonly DateRangePickerMessagesSettings container;

        public DateRangePickerMessagesSettingsBuilder(DateRangePickerMessagesSettings settings)
        {
            container = settings;
        }

        public DateRangePickerMessagesSettingsBuilder StartLabel(string value)
        {
            container.StartLabel = value;
            return this;
        }

        public DateRangePickerMessagesSettingsBuilder EndLabel(string value)
        {
            container.EndLabel = value;
            return this;
        }
    }
}
