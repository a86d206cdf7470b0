/*
 * Writes the frequency names of a recurrence editor. Each of never, hourly, daily, weekly, monthly
 * and yearly becomes a key of the same name, but only when HasValue() accepts its text. With only
 * Weekly = "Every week" set, the result is {"weekly": "Every week"}.
 * SchedulerRecurrenceEditorMessages leaves the whole group out when nothing is set.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The names of the repeat frequencies a recurrence editor offers.
    /// </summary>
    public class SchedulerRecurrenceEditorFrequenciesMessages : JsonObject
    {
        public string Never { get; set; }

        public string Hourly { get; set; }

        public string Daily { get; set; }

        public string Weekly { get; set; }

        public string Monthly { get; set; }

        public string Yearly { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Never.HasValue())
            {
                json["never"] = Never;
            }

            if (Hourly.HasValue())
            {
                json["hourly"] = Hourly;
            }

            if (Daily.HasValue())
            {
                json["daily"] = Daily;
            }

            if (Weekly.HasValue())
            {
                json["weekly"] = Weekly;
            }

            if (Monthly.HasValue())
            {
                json["monthly"] = Monthly;
            }

            if (Yearly.HasValue())
            {
                json["yearly"] = Yearly;
            }
        }
    }
}
