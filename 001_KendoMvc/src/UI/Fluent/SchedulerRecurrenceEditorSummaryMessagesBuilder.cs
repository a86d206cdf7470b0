/*
 * Writes the four summary texts onto a messages object supplied by the caller. Each goes through a
 * chained setter that replaces any earlier text for that field.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for the texts of the recurrence editor's summary.
    /// </summary>
    public class SchedulerRecurrenceEditorSummaryMessagesBuilder : IHideObjectMembers
    {
        private readonly SchedulerRecurrenceEditorSummaryMessages container;

        public SchedulerRecurrenceEditorSummaryMessagesBuilder(SchedulerRecurrenceEditorSummaryMessages settings)
        {
            container = settings;
        }

        public SchedulerRecurrenceEditorSummaryMessagesBuilder On(string value)
        {
            // The words are stored unchanged. On, OnThe and OnDay are separate fields, so setting
            // one leaves the other two as they were.
            container.On = value;
            return this;
        }

        public SchedulerRecurrenceEditorSummaryMessagesBuilder OnThe(string value)
        {
            container.OnThe = value;
            return this;
        }

        public SchedulerRecurrenceEditorSummaryMessagesBuilder OnDay(string value)
        {
            container.OnDay = value;
            return this;
        }

        public SchedulerRecurrenceEditorSummaryMessagesBuilder Until(string value)
        {
            container.Until = value;
            return this;
        }
    }
}
