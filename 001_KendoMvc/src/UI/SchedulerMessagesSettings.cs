/*
 * Gathers the scheduler texts into one dictionary for the "messages" option. The five button and
 * label strings go into a temporary map from client key to value, and each is copied over only
 * when HasValue() accepts it. The two nested groups are created with the object and cannot be
 * replaced; each is added only when its Serialize returns entries. An empty result lets Scheduler
 * leave "messages" out.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Texts of the scheduler: a few of its buttons, the more-events popover and the recurrence
    /// editor; only what is set is written, so the client keeps its own defaults otherwise.
    /// </summary>
    public class SchedulerMessagesSettings<T> where T : class, ISchedulerEvent
    {
        public string Today { get; set; }

        public string Save { get; set; }

        public string Cancel { get; set; }

        public string Destroy { get; set; }

        public string AllDay { get; set; }

        public SchedulerMessagesMoreEventsPopoverSettings<T> MoreEventsPopover { get; } = new SchedulerMessagesMoreEventsPopoverSettings<T>();

        public SchedulerMessagesRecurrenceEditorSettings<T> RecurrenceEditor { get; } = new SchedulerMessagesRecurrenceEditorSettings<T>();

        public Scheduler<T> Scheduler { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();
            // Pairs each client key with its property; for example, AllDay goes out as "allDay".
            // Unset entries stay in this map but are filtered out below.
            var texts = new Dictionary<string, string>
            {
                ["today"] = Today,
                ["save"] = Save,
                ["cancel"] = Cancel,
                ["destroy"] = Destroy,
                ["allDay"] = AllDay
            };

            foreach (var text in texts.Where(t => t.Value.HasValue()))
            {
                settings[text.Key] = text.Value;
            }

            var moreEventsPopover = MoreEventsPopover.Serialize();
            if (moreEventsPopover.Any())
            {
                settings["moreEventsPopover"] = moreEventsPopover;
            }

            var recurrenceEditor = RecurrenceEditor.Serialize();
            if (recurrenceEditor.Any())
            {
                settings["recurrenceEditor"] = recurrenceEditor;
            }

            return settings;
        }
    }
}
