/*
 * Passes the recurrence editor's summary texts to a nested builder. The settings object comes from
 * the caller and is written in place.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the texts of the scheduler's recurrence editor.
    /// </summary>
    public class SchedulerMessagesRecurrenceEditorSettingsBuilder<T> : IHideObjectMembers where T : class, ISchedulerEvent
    {
        private readonly SchedulerMessagesRecurrenceEditorSettings<T> container;

        public SchedulerMessagesRecurrenceEditorSettingsBuilder(SchedulerMessagesRecurrenceEditorSettings<T> settings)
        {
            container = settings;
        }

        public SchedulerMessagesRecurrenceEditorSettingsBuilder<T> Summary(Action<SchedulerMessagesRecurrenceEditorSummarySettingsBuilder<T>> configurator)
        {
            // Each call wraps the same Summary object, so texts set in an earlier call stay unless
            // they are overwritten.
            configurator(new SchedulerMessagesRecurrenceEditorSummarySettingsBuilder<T>(container.Summary));
            return this;
        }
    }
}
