using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the more events popover messages of the Scheduler.
    /// </summary>
    public class SchedulerMoreEventsPopoverMessages : JsonObject
    {
        /// <summary>
        /// These must match the browser widget's own English text, since a value equal to them is
        /// left out and the widget then shows its default.
        /// </summary>
        private const string DefaultEventsLabel = "Events";
        private const string DefaultNoEvents = "No events on this date.";

        /// <summary>
        /// Creates a new instance of the <see cref="SchedulerMoreEventsPopoverMessages"/> class.
        /// </summary>
        public SchedulerMoreEventsPopoverMessages()
        {
            // Resource values are read once at construction, for the culture current on this
            // thread.
            EventsLabel = Kendo.Mvc.Resources.Messages.Scheduler_More_Popover_Events_Label;
            NoEvents = Kendo.Mvc.Resources.Messages.Scheduler_More_Popover_No_Events_Label;
        }

        /// <summary>
        /// Gets or sets the events label.
        /// </summary>
        public string EventsLabel
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the no events label.
        /// </summary>
        public string NoEvents
        {
            get;
            set;
        }

        /// <summary>
        /// Called when it is time to serialize this instance.
        /// </summary>
        /// <param name="json">The JSON.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Ordinal comparison: a case or spacing change in a translation still gets sent. A
            // null label differs from the default too, so it is written as a null value.
            if (EventsLabel != DefaultEventsLabel)
            {
                json["eventsLabel"] = EventsLabel;
            }

            if (NoEvents != DefaultNoEvents)
            {
                json["noEvents"] = NoEvents;
            }
        }
    }
}
