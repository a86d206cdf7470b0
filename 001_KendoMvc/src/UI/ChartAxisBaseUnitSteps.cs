/*
 * Holds one optional step array per time unit and writes each under its plural lowercase key when
 * it is set.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// The steps a date axis may use for each base unit when it picks the unit itself.
    /// </summary>
    public class ChartAxisBaseUnitSteps
    {
        public int[] Milliseconds { get; set; }

        public int[] Seconds { get; set; }

        public int[] Minutes { get; set; }

        public int[] Hours { get; set; }

        public int[] Days { get; set; }

        public int[] Weeks { get; set; }

        public int[] Months { get; set; }

        public int[] Years { get; set; }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // Keys are added in unit order from milliseconds to years; for example, Days = { 1, 2,
            // 7 } alone yields { days: [1, 2, 7] }.
            Add(result, "milliseconds", Milliseconds);
            Add(result, "seconds", Seconds);
            Add(result, "minutes", Minutes);
            Add(result, "hours", Hours);
            Add(result, "days", Days);
            Add(result, "weeks", Weeks);
            Add(result, "months", Months);
            Add(result, "years", Years);

            return result;
        }

        private static void Add(IDictionary<string, object> result, string key, int[] steps)
        {
            // Only null is skipped; an empty array is still written, and the values are not
            // checked for order or sign.
            if (steps != null)
            {
                result[key] = steps;
            }
        }
    }
}
