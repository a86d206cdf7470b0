/*
 * Builds the recurrence editor texts of the scheduler messages. The only group is the summary,
 * which is nested under "summary" when its own Serialize returns entries. With nothing set, the
 * result is an empty dictionary.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Texts of the scheduler's recurrence editor; only what is set is written.
    /// </summary>
    public class SchedulerMessagesRecurrenceEditorSettings<T> where T : class, ISchedulerEvent
    {
        public SchedulerMessagesRecurrenceEditorSummarySettings<T> Summary { get; } = new SchedulerMessagesRecurrenceEditorSummarySettings<T>();

        public Scheduler<T> Scheduler { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            var summary = Summary.Serialize();
            if (summary.Any())
            {
                settings["summary"] = summary;
            }

            return settings;
        }
    }
}
