/*
 * Configures a DatePicker through chained calls: each method writes one option onto the DatePicker
 * passed to the constructor and returns the same builder, and a later call on the same option
 * overwrites an earlier one. Value, Min, Max, Format, Culture and the other options it shares with
 * the date-time picker come from DatePickerBuilderBase. The methods that take a callback give a
 * short-lived builder over one of the picker's own settings objects, and that builder is not kept
 * after the call.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the DatePicker widget.
    /// </summary>
    public class DatePickerBuilder : DatePickerBuilderBase<DatePicker, DatePickerBuilder>
    {
        public DatePickerBuilder(DatePicker component) : base(component)
        {
        }

        /// <summary>
        /// Start and Depth are stored as given; nothing here checks that the start view and the
        /// depth agree with each other.
        /// </summary>
        public DatePickerBuilder Start(CalendarView value)
        {
            Component.Start = value;
            return this;
        }

        public DatePickerBuilder Depth(CalendarView value)
        {
            Component.Depth = value;
            return this;
        }

        public DatePickerBuilder Footer(string value)
        {
            Component.Footer = value;
            return this;
        }

        public DatePickerBuilder WeekNumber(bool value)
        {
            Component.WeekNumber = value;
            return this;
        }

        public DatePickerBuilder InputMode(string value)
        {
            Component.InputMode = value;
            return this;
        }

        public DatePickerBuilder ComponentType(string value)
        {
            Component.ComponentType = value;
            return this;
        }

        public DatePickerBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public DatePickerBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public DatePickerBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        /// <summary>
        /// The callback gets a builder over the picker's Events dictionary, and that builder is
        /// dropped after the call, so a handler named in the callback reaches the widget only if it
        /// is written into that dictionary.
        /// </summary>
        public DatePickerBuilder Events(Action<DatePickerEventBuilder> configurator)
        {
            configurator(new DatePickerEventBuilder(Component.Events));
            return this;
        }


        /// <summary>
        /// Messages, Popup and MonthTemplate edit the settings object the picker already holds.
        /// Calling one of them twice therefore changes the same object again rather than replacing
        /// it, so values from the first call stay unless the second call overwrites them.
        /// </summary>
        public DatePickerBuilder Messages(Action<DatePickerMessagesSettingsBuilder> configurator)
        {
            configurator(new DatePickerMessagesSettingsBuilder(Component.Messages));
            return this;
        }

        public DatePickerBuilder Popup(Action<DatePickerPopupSettingsBuilder> configurator)
        {
            configurator(new DatePickerPopupSettingsBuilder(Component.Popup));
            return this;
        }

        public DatePickerBuilder MonthTemplate(Action<MonthTemplateBuilder> configurator)
        {
            configurator(new MonthTemplateBuilder(Component.MonthTemplate));
            return this;
        }

        /// <summary>
        /// The name of a client function that tells which dates are disabled.
        /// </summary>
        public DatePickerBuilder DisableDates(string handler)
        {
            // The handler is stored as a plain string, in the same way as the event handlers.
            Component.DisableDates = handler;
            return this;
        }
    }
}
