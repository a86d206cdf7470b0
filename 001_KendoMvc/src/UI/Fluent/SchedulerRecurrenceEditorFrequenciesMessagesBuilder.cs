/*
 * Sets the label for each repeat frequency, from Never up to Yearly, on a messages object supplied
 * by the caller. Each setter writes one field and returns the builder, so labels can be chained in
 * any order. A repeated call for the same frequency replaces the earlier text and leaves the
 * others untouched.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the names of the repeat frequencies of a recurrence editor.
    /// </summary>
    public class SchedulerRecurrenceEditorFrequenciesMessagesBuilder : IHideObjectMembers
    {
        private readonly SchedulerRecurrenceEditorFrequenciesMessages container;

        public SchedulerRecurrenceEditorFrequenciesMessagesBuilder(SchedulerRecurrenceEditorFrequenciesMessages settings)
        {
            container = settings;
        }

        public SchedulerRecurrenceEditorFrequenciesMessagesBuilder Never(string value)
        {
            // Strings go in unchanged, and null or empty values are stored without a check.
            container.Never = value;
            return this;
        }

        public SchedulerRecurrenceEditorFrequenciesMessagesBuilder Hourly(string value)
        {
            container.Hourly = value;
            return this;
        }

        public SchedulerRecurrenceEditorFrequenciesMessagesBuilder Daily(string value)
        {
            container.Daily = value;
            return this;
        }

        public SchedulerRecurrenceEditorFrequenciesMessagesBuilder Weekly(string value)
        {
            container.Weekly = value;
            return this;
        }

        public SchedulerRecurrenceEditorFrequenciesMessagesBuilder Monthly(string value)
        {
            container.Monthly = value;
            return this;
        }

        public SchedulerRecurrenceEditorFrequenciesMessagesBuilder Yearly(string value)
        {
            container.Yearly = value;
            return this;
        }
    }
}
