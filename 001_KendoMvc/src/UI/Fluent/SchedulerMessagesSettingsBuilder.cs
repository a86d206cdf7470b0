/*
 * Writes the scheduler's button and label texts onto a settings object supplied by the caller. It
 * also opens nested builders for the more-events popover and recurrence editor texts, which are
 * parts of the same object. Strings are stored as given, and a later call replaces an earlier one.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the texts of the scheduler; each setter returns the builder.
    /// </summary>
    public class SchedulerMessagesSettingsBuilder<T> : IHideObjectMembers where T : class, ISchedulerEvent
    {
        private readonly SchedulerMessagesSettings<T> container;

        public SchedulerMessagesSettingsBuilder(SchedulerMessagesSettings<T> settings)
        {
            container = settings;
        }

        public SchedulerMessagesSettingsBuilder<T> Today(string value)
        {
            // No text is checked or trimmed, and an empty string is stored like any other.
            container.Today = value;
            return this;
        }

        public SchedulerMessagesSettingsBuilder<T> Save(string value)
        {
            container.Save = value;
            return this;
        }

        public SchedulerMessagesSettingsBuilder<T> Cancel(string value)
        {
            container.Cancel = value;
            return this;
        }

        public SchedulerMessagesSettingsBuilder<T> Destroy(string value)
        {
            container.Destroy = value;
            return this;
        }

        public SchedulerMessagesSettingsBuilder<T> AllDay(string value)
        {
            container.AllDay = value;
            return this;
        }

        public SchedulerMessagesSettingsBuilder<T> MoreEventsPopover(Action<SchedulerMessagesMoreEventsPopoverSettingsBuilder<T>> configurator)
        {
            // The nested builder gets the existing MoreEventsPopover part, so several calls edit
            // one object instead of creating new ones.
            configurator(new SchedulerMessagesMoreEventsPopoverSettingsBuilder<T>(container.MoreEventsPopover));
            return this;
        }

        public SchedulerMessagesSettingsBuilder<T> RecurrenceEditor(Action<SchedulerMessagesRecurrenceEditorSettingsBuilder<T>> configurator)
        {
            // The same holds for RecurrenceEditor: its existing part is reused, so texts from an
            // earlier call survive unless overwritten.
            configurator(new SchedulerMessagesRecurrenceEditorSettingsBuilder<T>(container.RecurrenceEditor));
            return this;
        }
    }
}
