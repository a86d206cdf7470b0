using System;
using System.Collections.Generic;
using System.Web;
using Kendo.Mvc.Extensions;
using Kendo.Mvc;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Month template options for MultiViewCalendar, held as plain strings. A key is written only
    /// when its option passes HasValue, so an unset option is left out of the map rather than sent
    /// empty.
    /// </summary>
    public class MultiViewCalendarMonthSettings
    {
        /// <summary>
        /// Serializes the current instance including all members.
        /// </summary>
        /// <returns>A <see cref="Dictionary&lt;String, Object&gt;"/> that represents the current instance.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The HTML content of the calendar.
        /// </summary>
        public string Content
        {
            get;
            set;
        }

        /// <summary>
        /// The HTML content of the Week Number column which will be displayed when the calendar is a month view.
        /// </summary>
        public string WeekNumber
        {
            get;
            set;
        }

        /// <summary>
        /// The empty string or HTML content. Applies to each cell.
        /// </summary>
        public string Empty
        {
            get;
            set;
        }

        /// <summary>
        /// MultiViewCalendar instance.
        /// </summary>
        public MultiViewCalendar MultiViewCalendar
        {
            get;
            set;
        }

        /// <summary>
        /// The three keys are independent of each other. The MultiViewCalendar reference is not
        /// read here.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Content.HasValue())
            {
                result["content"] = Content;
            }

            if (WeekNumber.HasValue())
            {
                result["weekNumber"] = WeekNumber;
            }

            if (Empty.HasValue())
            {
                result["empty"] = Empty;
            }

            return result;
        }
    }
}
