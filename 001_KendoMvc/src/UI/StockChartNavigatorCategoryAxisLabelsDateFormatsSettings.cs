/*
 * Collects optional per-unit date format strings for days, hours, months, weeks and years, and
 * turns them into a dictionary keyed by lower-case option names. Serialize is the public entry
 * point. It defers to the virtual SerializeSettings, so a subclass can change the output.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class StockChartNavigatorCategoryAxisLabelsDateFormatsSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        public string Days { get; set; }
        public string Hours { get; set; }
        public string Months { get; set; }
        public string Weeks { get; set; }
        public string Years { get; set; }

        public StockChart<T> StockChart { get; set; }

        /// <summary>
        /// A key is added only when its string passes the HasValue extension, so an object with
        /// nothing set serializes to an empty dictionary instead of one full of nulls.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if(Days.HasValue()) {
               result["days"] = Days;
            }
            if(Hours.HasValue()) {
               result["hours"] = Hours;
            }
            if(Months.HasValue()) {
               result["months"] = Months;
            }
            if(Weeks.HasValue()) {
               result["weeks"] = Weeks;
            }
            if(Years.HasValue()) {
               result["years"] = Years;
            }

            return result;
        }
    }
}
