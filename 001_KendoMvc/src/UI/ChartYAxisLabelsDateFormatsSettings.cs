using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents configurable options for the date formats.
    /// </summary>
    public class ChartYAxisLabelsDateFormatsSettings<T>
         where T : class
    {
        /// <summary>
        /// Specifies the format to use for days.
        /// </summary>
        public string Days { get; set; }

        /// <summary>
        /// Specifies the format to use for hours.
        /// </summary>
        public string Hours { get; set; }

        /// <summary>
        /// Specifies the format to use for months.
        /// </summary>
        public string Months { get; set; }

        /// <summary>
        /// Specifies the format to use for weeks.
        /// </summary>
        public string Weeks { get; set; }

        /// <summary>
        /// Specifies the format to use for years.
        /// </summary>
        public string Years { get; set; }

        public Chart<T> Chart { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Each period's format is written only when it is non-null and accepted by HasValue.
        /// Setting just Days and Months gives {"days": ..., "months": ...}. With nothing set the
        /// map is empty. Weeks is added between months and years, so keys follow alphabetical order
        /// rather than period length.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (this.Days?.HasValue() == true)
            {
                result["days"] = this.Days;
            }

            if (this.Hours?.HasValue() == true)
            {
                result["hours"] = this.Hours;
            }

            if (this.Months?.HasValue() == true)
            {
                result["months"] = this.Months;
            }

            if (this.Weeks?.HasValue() == true)
            {
                result["weeks"] = this.Weeks;
            }

            if (this.Years?.HasValue() == true)
            {
                result["years"] = this.Years;
            }

            return result;
        }
    }
}
