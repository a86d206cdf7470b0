/*
 * Holds three parent-view titles and writes only those that HasValue accepts. With none set the
 * dictionary stays empty, and Calendar then leaves out its messages key.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The titles of the parent views that the calendar's header names.
    /// </summary>
    public class CalendarMessagesParentViewsSettings : JsonObject
    {
        public string Month { get; set; }

        public string Year { get; set; }

        public string Decade { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Keys are month, year and decade; a title that is not set leaves its key absent
            // rather than null.
            if (Month.HasValue())
            {
                json["month"] = Month;
            }

            if (Year.HasValue())
            {
                json["year"] = Year;
            }

            if (Decade.HasValue())
            {
                json["decade"] = Decade;
            }
        }
    }
}
