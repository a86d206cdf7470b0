/*
 * Writes the recurrence editor texts as two nested groups, frequencies and summary. Both are
 * created in the constructor and have private setters, so they exist whenever Serialize runs. Each
 * is nested under its key only when its ToJson has entries. An editor with no texts set serializes
 * to nothing.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The texts of a recurrence editor; the names of its frequencies go under "frequencies".
    /// </summary>
    public class SchedulerRecurrenceEditorMessages : JsonObject
    {
        public SchedulerRecurrenceEditorMessages()
        {
            Frequencies = new SchedulerRecurrenceEditorFrequenciesMessages();
            Summary = new SchedulerRecurrenceEditorSummaryMessages();
        }

        public SchedulerRecurrenceEditorFrequenciesMessages Frequencies { get; private set; }

        public SchedulerRecurrenceEditorSummaryMessages Summary { get; private set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var frequencies = Frequencies.ToJson();
            if (frequencies.Any())
            {
                json["frequencies"] = frequencies;
            }

            var summary = Summary.ToJson();
            if (summary.Any())
            {
                json["summary"] = summary;
            }
        }
    }
}
