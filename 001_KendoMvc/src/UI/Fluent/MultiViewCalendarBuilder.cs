/*
 * Configures a multi-view calendar component held by the base class. Scalar setters copy their
 * argument onto one Component property. Range, Month, MonthTemplate and Events each pass a
 * component property to a new nested builder and run the caller's delegate on it at once. Nothing
 * is assigned back afterwards, so those four calls work through whatever object the property
 * returns. Each method returns this for chaining, and a later call to the same setter overwrites
 * the earlier value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the MultiViewCalendar widget.
    /// </summary>
    public class MultiViewCalendarBuilder : WidgetBuilderBase<MultiViewCalendar, MultiViewCalendarBuilder>
    {
        public MultiViewCalendarBuilder(MultiViewCalendar component) : base(component)
        {
        }

        /// <summary>
        /// Value, Min and Max are stored as given. Nothing here checks that Min is not after Max,
        /// or that Value lies between them.
        /// </summary>
        public MultiViewCalendarBuilder Value(DateTime value)
        {
            Component.Value = value;
            return this;
        }

        public MultiViewCalendarBuilder Min(DateTime value)
        {
            Component.Min = value;
            return this;
        }

        public MultiViewCalendarBuilder Max(DateTime value)
        {
            Component.Max = value;
            return this;
        }

        public MultiViewCalendarBuilder Start(CalendarView value)
        {
            Component.Start = value;
            return this;
        }

        public MultiViewCalendarBuilder Depth(CalendarView value)
        {
            Component.Depth = value;
            return this;
        }

        public MultiViewCalendarBuilder Footer(string value)
        {
            Component.Footer = value;
            return this;
        }

        public MultiViewCalendarBuilder Culture(string value)
        {
            Component.Culture = value;
            return this;
        }

        public MultiViewCalendarBuilder WeekNumber(bool value)
        {
            Component.WeekNumber = value;
            return this;
        }

        public MultiViewCalendarBuilder ShowOtherMonthDays(bool value)
        {
            Component.ShowOtherMonthDays = value;
            return this;
        }

        public MultiViewCalendarBuilder Selectable(string value)
        {
            Component.Selectable = value;
            return this;
        }

        /// <summary>
        /// The view count is stored unchecked, so zero or a negative number is passed on as is.
        /// </summary>
        public MultiViewCalendarBuilder Views(int value)
        {
            Component.Views = value;
            return this;
        }

        public MultiViewCalendarBuilder Range(Action<MultiViewCalendarRangeSettingsBuilder> configurator)
        {
            // The delegate runs during this call; a null configurator throws
            // NullReferenceException here.
            configurator(new MultiViewCalendarRangeSettingsBuilder(Component.Range));
            return this;
        }

        public MultiViewCalendarBuilder Month(Action<MultiViewCalendarMonthSettingsBuilder> configurator)
        {
            configurator(new MultiViewCalendarMonthSettingsBuilder(Component.Month));
            return this;
        }

        /// <summary>
        /// Sets the templates of the month view's cells.
        /// </summary>
        public MultiViewCalendarBuilder MonthTemplate(Action<MultiViewCalendarMonthTemplateSettingsBuilder> configurator)
        {
            configurator(new MultiViewCalendarMonthTemplateSettingsBuilder(Component.MonthTemplate));
            return this;
        }

        public MultiViewCalendarBuilder Events(Action<MultiViewCalendarEventBuilder> configurator)
        {
            // Component.Events is the dictionary that the event builder writes its handler entries
            // into.
            configurator(new MultiViewCalendarEventBuilder(Component.Events));
            return this;
        }
    }
}
