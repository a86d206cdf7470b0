using System;
using System.Collections.Generic;
using System.Web;
using Kendo.Mvc.Extensions;
using Kendo.Mvc;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Date range for the MultiViewCalendar.
    /// </summary>
    public class MultiViewCalendarRangeSettings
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
        /// Range start.
        /// </summary>
        public DateTime? Start
        {
            get;
            set;
        }

        /// <summary>
        /// Range end.
        /// </summary>
        public DateTime? End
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

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Start and end are written independently, so the map can hold either bound alone. A
            // set value is boxed as DateTime, not as a nullable.
            if (Start.HasValue)
            {
                result["start"] = Start;
            }

            if (End.HasValue)
            {
                result["end"] = End;
            }

            return result;
        }
    }
}
