/*
 * Holds the texts a duration picker shows, one per unit column plus the cancel and set buttons,
 * and copies each text that passes HasValue under its lower-case key. With no text given nothing
 * is added, and TimeDurationPicker then leaves out its "messages" key.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The texts of a time duration picker: column titles and its buttons.
    /// </summary>
    public class TimeDurationPickerMessagesSettings : JsonObject
    {
        public string Cancel { get; set; }

        public string Days { get; set; }

        public string Hours { get; set; }

        public string Milliseconds { get; set; }

        public string Minutes { get; set; }

        public string Seconds { get; set; }

        public string Set { get; set; }

        /// <summary>
        /// Each key is independent of the others; setting Days alone yields only a "days" entry.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Cancel.HasValue())
            {
                json["cancel"] = Cancel;
            }

            if (Days.HasValue())
            {
                json["days"] = Days;
            }

            if (Hours.HasValue())
            {
                json["hours"] = Hours;
            }

            if (Milliseconds.HasValue())
            {
                json["milliseconds"] = Milliseconds;
            }

            if (Minutes.HasValue())
            {
                json["minutes"] = Minutes;
            }

            if (Seconds.HasValue())
            {
                json["seconds"] = Seconds;
            }

            if (Set.HasValue())
            {
                json["set"] = Set;
            }
        }
    }
}
