/*
 * Configures a DateRangePicker, which holds a start date and an end date rather than one value.
 * Each method writes an option onto the picker passed to the constructor and returns the builder,
 * so calls chain and a later call overwrites an earlier one. Nested options are edited in place by
 * callbacks that get a builder over the picker's own settings object. Range is the only method
 * that first creates that object when it is missing.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the DateRangePicker widget.
    /// </summary>
    public class DateRangePickerBuilder : WidgetBuilderBase<DateRangePicker, DateRangePickerBuilder>
    {
        public DateRangePickerBuilder(DateRangePicker component) : base(component)
        {
        }

        /// <summary>
        /// Min and Max are stored as given and are not compared with each other here.
        /// </summary>
        public DateRangePickerBuilder Min(DateTime value)
        {
            Component.Min = value;
            return this;
        }

        public DateRangePickerBuilder Max(DateTime value)
        {
            Component.Max = value;
            return this;
        }

        public DateRangePickerBuilder Format(string value)
        {
            Component.Format = value;
            return this;
        }

        public DateRangePickerBuilder Culture(string value)
        {
            Component.Culture = value;
            return this;
        }

        public DateRangePickerBuilder Start(CalendarView value)
        {
            Component.Start = value;
            return this;
        }

        public DateRangePickerBuilder Depth(CalendarView value)
        {
            Component.Depth = value;
            return this;
        }

        public DateRangePickerBuilder Footer(string value)
        {
            Component.Footer = value;
            return this;
        }

        /// <summary>
        /// StartField and EndField are stored as plain strings and are not checked against any
        /// model.
        /// </summary>
        public DateRangePickerBuilder StartField(string value)
        {
            Component.StartField = value;
            return this;
        }

        public DateRangePickerBuilder EndField(string value)
        {
            Component.EndField = value;
            return this;
        }

        public DateRangePickerBuilder Labels(bool value)
        {
            Component.Labels = value;
            return this;
        }

        public DateRangePickerBuilder AutoClose(bool value)
        {
            Component.AutoClose = value;
            return this;
        }

        /// <summary>
        /// Unlike Readonly on the single-date builders, this overload has no default value, so a
        /// value must be passed.
        /// </summary>
        public DateRangePickerBuilder Readonly(bool value)
        {
            Component.Readonly = value;
            return this;
        }

        public DateRangePickerBuilder AdaptiveMode(AdaptiveMode value)
        {
            Component.AdaptiveMode = value;
            return this;
        }

        public DateRangePickerBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public DateRangePickerBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public DateRangePickerBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        /// <summary>
        /// Month, MonthTemplate, Messages and Events pass the picker's existing objects straight to
        /// the callback without a null check, unlike Range.
        /// </summary>
        public DateRangePickerBuilder Month(Action<DateRangePickerMonthSettingsBuilder> configurator)
        {
            configurator(new DateRangePickerMonthSettingsBuilder(Component.Month));
            return this;
        }

        /// <summary>
        /// Sets the templates of the month view's cells.
        /// </summary>
        public DateRangePickerBuilder MonthTemplate(Action<DateRangePickerMonthTemplateSettingsBuilder> configurator)
        {
            configurator(new DateRangePickerMonthTemplateSettingsBuilder(Component.MonthTemplate));
            return this;
        }

        public DateRangePickerBuilder Messages(Action<DateRangePickerMessagesSettingsBuilder> configurator)
        {
            configurator(new DateRangePickerMessagesSettingsBuilder(Component.Messages));
            return this;
        }

        public DateRangePickerBuilder Events(Action<DateRangePickerEventBuilder> configurator)
        {
            configurator(new DateRangePickerEventBuilder(Component.Events));
            return this;
        }

        public DateRangePickerBuilder Range(Action<MultiViewCalendarRangeSettingsBuilder> configurator)
        {
            // The ?? keeps an object set by an earlier Range call, so two calls configure the same
            // range settings. Values from the first call survive unless the second call overwrites
            // them.
            Component.Range = Component.Range ?? new MultiViewCalendarRangeSettings();
            configurator(new MultiViewCalendarRangeSettingsBuilder(Component.Range));
            return this;
        }
    }
}
