/*
 * Configures a Calendar widget. Each call writes one property of the widget held by
 * WidgetBuilderBase and returns the builder for chaining. Three methods hand nested builders to a
 * callback that runs at once: the parent-view messages, the client events and the month template.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the Calendar widget.
    /// </summary>
    public class CalendarBuilder : WidgetBuilderBase<Calendar, CalendarBuilder>
    {
        public CalendarBuilder(Calendar component) : base(component)
        {
        }

        /// <summary>
        /// Takes a non-nullable DateTime, so this method can set a date but not clear one. The
        /// builder does not compare Value with Min or Max, or Min with Max; any combination is
        /// stored as given.
        /// </summary>
        public CalendarBuilder Value(DateTime value)
        {
            Component.Value = value;
            return this;
        }

        public CalendarBuilder Min(DateTime value)
        {
            Component.Min = value;
            return this;
        }

        public CalendarBuilder Max(DateTime value)
        {
            Component.Max = value;
            return this;
        }

        /// <summary>
        /// Start and Depth take the same CalendarView type, and the builder does not check how the
        /// two views are ordered.
        /// </summary>
        public CalendarBuilder Start(CalendarView value)
        {
            Component.Start = value;
            return this;
        }

        public CalendarBuilder Depth(CalendarView value)
        {
            Component.Depth = value;
            return this;
        }

        public CalendarBuilder Footer(string value)
        {
            Component.Footer = value;
            return this;
        }

        public CalendarBuilder Culture(string value)
        {
            Component.Culture = value;
            return this;
        }

        public CalendarBuilder WeekNumber(bool value)
        {
            Component.WeekNumber = value;
            return this;
        }

        public CalendarBuilder ShowOtherMonthDays(bool value)
        {
            Component.ShowOtherMonthDays = value;
            return this;
        }

        /// <summary>
        /// Passed through as a string with no check against a fixed set of values.
        /// </summary>
        public CalendarBuilder Selectable(string value)
        {
            Component.Selectable = value;
            return this;
        }

        public CalendarBuilder ComponentType(string value)
        {
            Component.ComponentType = value;
            return this;
        }

        public CalendarBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public CalendarBuilder ParentViewsMessages(Action<CalendarMessagesParentViewsSettingsBuilder> configurator)
        {
            configurator(new CalendarMessagesParentViewsSettingsBuilder(Component.ParentViewsMessages));
            return this;
        }

        /// <summary>
        /// CalendarEventBuilder writes into Component.Events, the dictionary it receives. The
        /// callback runs before this method returns.
        /// </summary>
        public CalendarBuilder Events(Action<CalendarEventBuilder> configurator)
        {
            configurator(new CalendarEventBuilder(Component.Events));
            return this;
        }

        public CalendarBuilder MonthTemplate(Action<MonthTemplateBuilder> configurator)
        {
            configurator(new MonthTemplateBuilder(Component.MonthTemplate));
            return this;
        }
    }
}
