/*
 * Groups the recurrence editor's frequency names and summary texts. Each method hands the matching
 * part of the messages object to a nested builder through a caller action.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the texts of a recurrence editor.
    /// </summary>
    public class SchedulerRecurrenceEditorMessagesBuilder : IHideObjectMembers
    {
        private readonly SchedulerRecurrenceEditorMessages container;

        public SchedulerRecurrenceEditorMessagesBuilder(SchedulerRecurrenceEditorMessages settings)
        {
            container = settings;
        }

        public SchedulerRecurrenceEditorMessagesBuilder Frequencies(Action<SchedulerRecurrenceEditorFrequenciesMessagesBuilder> configurator)
        {
            // Both methods reuse the parts already on the messages object, so repeated calls edit
            // the same frequencies or summary texts.
            configurator(new SchedulerRecurrenceEditorFrequenciesMessagesBuilder(container.Frequencies));
            return this;
        }

        public SchedulerRecurrenceEditorMessagesBuilder Summary(Action<SchedulerRecurrenceEditorSummaryMessagesBuilder> configurator)
        {
            configurator(new SchedulerRecurrenceEditorSummaryMessagesBuilder(container.Summary));
            return this;
        }
    }
}
