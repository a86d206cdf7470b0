/*
 * Maps the date-part captions of a time picker's messages into a dictionary, with one key per
 * non-empty string. TimePickerMessagesSettings nests the result under "dateInput" only when it is
 * non-empty.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class TimePickerMessagesDateInputSettings
    {
        public string Year { get; set; }

        public string Month { get; set; }

        public string Day { get; set; }

        public string Weekday { get; set; }

        public string Hour { get; set; }

        public string Minute { get; set; }

        public string Second { get; set; }

        public string Dayperiod { get; set; }

        public TimePicker TimePicker { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Every property follows the same pattern. The null check runs before the HasValue
            // extension call, and a property failing either test is left out instead of being
            // written as null.
            if (Year != null && Year.HasValue())
                settings["year"] = Year;

            if (Month != null && Month.HasValue())
                settings["month"] = Month;

            if (Day != null && Day.HasValue())
                settings["day"] = Day;

            if (Weekday != null && Weekday.HasValue())
                settings["weekday"] = Weekday;

            if (Hour != null && Hour.HasValue())
                settings["hour"] = Hour;

            if (Minute != null && Minute.HasValue())
                settings["minute"] = Minute;

            if (Second != null && Second.HasValue())
                settings["second"] = Second;

            // The key is all lowercase, unlike the property name Dayperiod.
            if (Dayperiod != null && Dayperiod.HasValue())
                settings["dayperiod"] = Dayperiod;

            return settings;
        }
    }
}
