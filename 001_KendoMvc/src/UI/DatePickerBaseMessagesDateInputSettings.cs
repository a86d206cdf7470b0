/*
 * Holds the per-part placeholder texts of the date input and writes each one that has a value
 * under its lower-case client key, so the result contains only the parts that were set.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The placeholders a picker's date input shows for each part of the date while it is empty.
    /// </summary>
    public class DatePickerBaseMessagesDateInputSettings : JsonObject
    {
        public string Year { get; set; }

        public string Month { get; set; }

        public string Day { get; set; }

        public string Weekday { get; set; }

        public string Hour { get; set; }

        public string Minute { get; set; }

        public string Second { get; set; }

        public string Dayperiod { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Null or empty parts are skipped; with none set the dictionary stays empty and
            // DatePickerBase sends no messages entry at all.
            if (Year.HasValue())
            {
                json["year"] = Year;
            }

            if (Month.HasValue())
            {
                json["month"] = Month;
            }

            if (Day.HasValue())
            {
                json["day"] = Day;
            }

            if (Weekday.HasValue())
            {
                json["weekday"] = Weekday;
            }

            if (Hour.HasValue())
            {
                json["hour"] = Hour;
            }

            if (Minute.HasValue())
            {
                json["minute"] = Minute;
            }

            if (Second.HasValue())
            {
                json["second"] = Second;
            }

            if (Dayperiod.HasValue())
            {
                // Dayperiod is written as "dayperiod", all in lower case like the single-word keys
                // above.
                json["dayperiod"] = Dayperiod;
            }
        }
    }
}
