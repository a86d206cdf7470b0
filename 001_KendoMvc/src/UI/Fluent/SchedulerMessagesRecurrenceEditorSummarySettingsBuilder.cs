/*
 * Fills four text fields of the settings object given to the constructor; each setter assigns its
 * value directly and returns the same builder, so calls can be chained in any order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class SchedulerMessagesRecurrenceEditorSummarySettingsBuilder<T> where T : class, ISchedulerEvent
    {
        public SchedulerMessagesRecurrenceEditorSummarySettingsBuilder(SchedulerMessagesRecurrenceEditorSummarySettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// Every setter writes through this shared reference, so changes show in the caller's
        /// settings object at once.
        /// </summary>
        protected SchedulerMessagesRecurrenceEditorSummarySettings<T> Container { get; private set; }

        public SchedulerMessagesRecurrenceEditorSummarySettingsBuilder<T> On(string value)
        {
            Container.On = value;

            return this;
        }

        public SchedulerMessagesRecurrenceEditorSummarySettingsBuilder<T> OnThe(string value)
        {
            Container.OnThe = value;

            return this;
        }

        /// <summary>
        /// No value is trimmed or validated, so null or empty strings are stored as given.
        /// </summary>
        public SchedulerMessagesRecurrenceEditorSummarySettingsBuilder<T> OnDay(string value)
        {
            Container.OnDay = value;

            return this;
        }

        /// <summary>
        /// Calling a setter twice keeps only the last value.
        /// </summary>
        public SchedulerMessagesRecurrenceEditorSummarySettingsBuilder<T> Until(string value)
        {
            Container.Until = value;

            return this;
        }
    }
}
