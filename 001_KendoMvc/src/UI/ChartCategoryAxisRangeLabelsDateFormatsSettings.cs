using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Per-unit date format strings for range labels. The five units are independent: setting only
    /// Days yields a map with "days" and nothing else.
    /// </summary>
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

            var days = Days;
            if (days.HasValue())
            {
                result["days"] = Days;
            }

            var hours = Hours;
            if (hours.HasValue())
            {
                result["hours"] = Hours;
            }

            var months = Months;
            if (months.HasValue())
            {
                result["months"] = Months;
            }

            var weeks = Weeks;
            if (weeks.HasValue())
            {
                result["weeks"] = Weeks;
            }

            var years = Years;
            if (years.HasValue())
            {
                result["years"] = Years;
            }

            // With no unit set the map is empty, and the range-labels settings then leave out
            // "dateFormats" altogether.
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
