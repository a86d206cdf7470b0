/*
 * Fills two text fields of the settings object given to the constructor through chained calls;
 * each setter writes its value straight into that object and returns the same builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class SchedulerMessagesMoreEventsPopoverSettingsBuilder<T> where T : class, ISchedulerEvent
    {
        public SchedulerMessagesMoreEventsPopoverSettingsBuilder(SchedulerMessagesMoreEventsPopoverSettings<T> container) {
            Container = container;
        }

        /// <summary>
        /// Set only by the constructor, so a null container makes the first setter call throw.
        /// </summary>
        protected SchedulerMessagesMoreEventsPopoverSettings<T> Container { get; private set; }

        public SchedulerMessagesMoreEventsPopoverSettingsBuilder<T> EventsLabel(string value) {
            Container.EventsLabel = value;

            return this;
        }

        /// <summary>
        /// A repeated call overwrites the earlier value; strings are stored unchecked, null or
        /// empty included.
        /// </summary>
        public SchedulerMessagesMoreEventsPopoverSettingsBuilder<T> NoEvents(string value) {
            Container.NoEvents = value;

            return this;
        }
    }
}
