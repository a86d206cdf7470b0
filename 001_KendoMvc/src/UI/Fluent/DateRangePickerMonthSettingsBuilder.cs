/*
 * Fills in a DateRangePickerMonthSettings object through chained calls: each method sets one
 * property on the wrapped instance and returns the same builder, so a later call overwrites an
 * earlier one.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class DateRangePickerMonthSettingsBuilder : IHideObjectMembers
    {
        private readonly DateRangePickerMonthSettings container;

        public DateRangePickerMonthSettingsBuilder(DateRangePickerMonthSettings settings)
        {
            container = settings;
        }

        public DateRangePickerMonthSettingsBuilder Content(string value)
        {
            container.Content = value;
            return this;
        }

        public DateRangePickerMonthSettingsBuilder WeekNumber(string value)
        {
            container.WeekNumber = value;
            return this;
        }

        public DateRangePickerMonthSettingsBuilder Empty(string value)
        {
            container.Empty = value;
            return this;
        }

        /// <summary>
        /// Satisfies the interface member by returning the runtime type from the ordinary GetType.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
