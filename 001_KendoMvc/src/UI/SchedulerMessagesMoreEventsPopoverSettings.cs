/*
 * Gathers two optional popover message strings and turns them into a dictionary keyed by client
 * option names, adding each entry only when its string is non-null and passes HasValue.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class SchedulerMessagesMoreEventsPopoverSettings<T> where T : class, ISchedulerEvent
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string EventsLabel { get; set; }

        public string NoEvents { get; set; }

        public Scheduler<T> Scheduler { get; set; }


        /// <summary>
        /// Serialize returns this result unchanged, so subclasses can override here to add or
        /// change keys.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // A null label makes the null-conditional yield null, so the == true test skips it
            // instead of throwing.
            if (EventsLabel?.HasValue() == true)
            {
                settings["eventsLabel"] = EventsLabel;
            }

            if (NoEvents?.HasValue() == true)
            {
                settings["noEvents"] = NoEvents;
            }

            return settings;
        }
    }
}
