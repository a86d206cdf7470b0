/*
 * Collects a time picker's message strings into a dictionary, adding each only when it is non-null
 * and passes HasValue. It then serializes the nested DateInput captions and attaches them under
 * "dateInput". An instance with nothing set gives an empty dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class TimePickerMessagesSettings
    {
        public string Now { get; set; }

        public string Hour { get; set; }

        public string Minute { get; set; }

        public string Second { get; set; }

        public string Millisecond { get; set; }

        public string Cancel { get; set; }

        public string Set { get; set; }

        public TimePickerMessagesDateInputSettings DateInput { get; } = new TimePickerMessagesDateInputSettings();

        public TimePicker TimePicker { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Each message string is checked for null before the HasValue extension is called on
            // it. A missing string adds no key.
            if (Now != null && Now.HasValue())
                settings["now"] = Now;

            if (Hour != null && Hour.HasValue())
                settings["hour"] = Hour;

            if (Minute != null && Minute.HasValue())
                settings["minute"] = Minute;

            if (Second != null && Second.HasValue())
                settings["second"] = Second;

            if (Millisecond != null && Millisecond.HasValue())
                settings["millisecond"] = Millisecond;

            if (Cancel != null && Cancel.HasValue())
                settings["cancel"] = Cancel;

            if (Set != null && Set.HasValue())
                settings["set"] = Set;

            // DateInput is created with the instance and has no setter, so it cannot be null here.
            // Its dictionary is nested only when it holds at least one entry; otherwise
            // "dateInput" is left absent.
            var dateInputSettings = DateInput.Serialize();

            if (dateInputSettings.Any())
            {
                settings["dateInput"] = dateInputSettings;
            }

            return settings;
        }
    }
}
