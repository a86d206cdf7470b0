/*
 * Configures a DateTimePicker through chained calls, on top of the options shared with
 * DatePickerBuilderBase. Besides the calendar and appearance options that DatePickerBuilder also
 * has, it adds the time part: TimeFormat, Interval and FocusTime. Each method writes onto the
 * picker passed to the constructor and returns the builder, and a later call overwrites an earlier
 * one. Callbacks get builders over the picker's own settings objects, which are dropped after the
 * call.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the DateTimePicker widget.
    /// </summary>
    public class DateTimePickerBuilder : DatePickerBuilderBase<DateTimePicker, DateTimePickerBuilder>
    {
        public DateTimePickerBuilder(DateTimePicker component) : base(component)
        {
        }

        public DateTimePickerBuilder Start(CalendarView value)
        {
            Component.Start = value;
            return this;
        }

        public DateTimePickerBuilder Depth(CalendarView value)
        {
            Component.Depth = value;
            return this;
        }

        public DateTimePickerBuilder Footer(string value)
        {
            Component.Footer = value;
            return this;
        }

        public DateTimePickerBuilder WeekNumber(bool value)
        {
            Component.WeekNumber = value;
            return this;
        }

        /// <summary>
        /// TimeFormat is a separate property from Format in the base class; this method sets only
        /// the time format.
        /// </summary>
        public DateTimePickerBuilder TimeFormat(string value)
        {
            Component.TimeFormat = value;
            return this;
        }

        /// <summary>
        /// Interval is stored as given with no range check here, so zero or negative numbers are
        /// passed through unchanged.
        /// </summary>
        public DateTimePickerBuilder Interval(int value)
        {
            Component.Interval = value;
            return this;
        }

        public DateTimePickerBuilder FocusTime(DateTime value)
        {
            Component.FocusTime = value;
            return this;
        }

        public DateTimePickerBuilder InputMode(string value)
        {
            Component.InputMode = value;
            return this;
        }

        public DateTimePickerBuilder ComponentType(string value)
        {
            Component.ComponentType = value;
            return this;
        }

        public DateTimePickerBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public DateTimePickerBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public DateTimePickerBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        /// <summary>
        /// The event builder writes into the picker's own Events dictionary and is dropped when the
        /// callback returns.
        /// </summary>
        public DateTimePickerBuilder Events(Action<DateTimePickerEventBuilder> configurator)
        {
            configurator(new DateTimePickerEventBuilder(Component.Events));
            return this;
        }


        /// <summary>
        /// Messages, Popup and MonthTemplate edit objects the picker already holds, so repeated
        /// calls add to the same settings instead of starting fresh.
        /// </summary>
        public DateTimePickerBuilder Messages(Action<DateTimePickerMessagesSettingsBuilder> configurator)
        {
            configurator(new DateTimePickerMessagesSettingsBuilder(Component.Messages));
            return this;
        }

        public DateTimePickerBuilder Popup(Action<DateTimePickerPopupSettingsBuilder> configurator)
        {
            configurator(new DateTimePickerPopupSettingsBuilder(Component.Popup));
            return this;
        }

        public DateTimePickerBuilder MonthTemplate(Action<MonthTemplateBuilder> configurator)
        {
            configurator(new MonthTemplateBuilder(Component.MonthTemplate));
            return this;
        }

        /// <summary>
        /// The name of a client function that tells which dates are disabled.
        /// </summary>
        public DateTimePickerBuilder DisableDates(string handler)
        {
            Component.DisableDates = handler;
            return this;
        }
    }
}
