/*
 * Holds three optional strings for a date range picker's month view and copies them into a JSON
 * dictionary when serialized.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    public class DateRangePickerMonthSettings : JsonObject 
    {
        public DateRangePickerMonthSettings()
        {
        }

        public string Content
        {
            get; set;
        }
        public string WeekNumber
        {
            get; set;
        }
        public string Empty
        {
            get; set;
        }

        /// <summary>
        /// Each key is added only when HasValue passes for its property; otherwise the dictionary
        /// gets no entry for that setting.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Content.HasValue())
            {
                json["content"] = Content;
            }
            if (WeekNumber.HasValue())
            {
                json["weekNumber"] = WeekNumber;
            }
            if (Empty.HasValue())
            {
                json["empty"] = Empty;
            }
        }
    }
}
