/*
 * Holds one format string per time unit for category-axis range labels, covering days, hours,
 * months, weeks and years. SerializeSettings writes each string under its lowercase key only when
 * HasValue() reports a value. For example, setting just Months to "x" serializes to a single entry
 * "months" = "x". The parent range-label settings attach this dictionary only when it is
 * non-empty.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class ChartCategoryAxisRangeLabelsDateFormatsSettings<T> where T : class	
    {
        /// <summary>
        /// The public serialize method, used to invoke non-public serialize method.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
		
		/// <summary>
        /// Represents the SerializeSettings method.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Days.HasValue())
            {
                result["days"] = Days;
            }

            if (Hours.HasValue())
            {
                result["hours"] = Hours;
            }

            if (Months.HasValue())
            {
                result["months"] = Months;
            }

            if (Weeks.HasValue())
            {
                result["weeks"] = Weeks;
            }

            if (Years.HasValue())
            {
                // The keys are added in a fixed order, but a dictionary's callers should not rely
                // on that order.
                result["years"] = Years;
            }

            return result;
        }

        public string Days { get; set; }

        public string Hours { get; set; }

        public string Months { get; set; }

        public string Weeks { get; set; }

        public string Years { get; set; }

        public Chart<T> Chart { get; set; }
    }
}
