/*
 * Serializes the range-selection options of a category axis: bounds, the current from/to range and
 * the nested mouse-wheel settings. Serialize first runs the overridable SerializeSettings and then
 * applies the mouse-wheel switch. A disabled wheel therefore ends up as a plain false, whatever
 * the nested settings produced.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    public class ChartCategoryAxisSelectSettings<T> where T : class	
    {
        /// <summary>
        /// The public serialize method, used to invoke non-public serialize method.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            Dictionary<string, object> result = SerializeSettings();

            // This step runs after SerializeSettings and overwrites any "mousewheel" dictionary it
            // added. With Enabled = false and Reverse = true, the output holds "mousewheel" =
            // false and the reverse setting is lost.
            if (!Mousewheel.Enabled)
            {
                result["mousewheel"] = false;
            }

            return result;
        }
		
		/// <summary>
        /// Represents the SerializeSettings method.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // From, Max, Min and To are untyped objects tested only for null, so any non-null
            // value, including 0 or an empty string, is written as is.
            if (From != null)
            {
                result["from"] = From;
            }

            if (Max != null)
            {
                result["max"] = Max;
            }

            if (Min != null)
            {
                result["min"] = Min;
            }

            var mousewheel = Mousewheel.Serialize();
            // An enabled wheel with nothing set produces no "mousewheel" key, leaving the client
            // defaults in place.
            if (mousewheel.Any())
            {
                result["mousewheel"] = mousewheel;
            }

            if (To != null)
            {
                result["to"] = To;
            }

            return result;
        }

        public object From { get; set; }

        public ChartCategoryAxisSelectMousewheelSettings<T> Mousewheel { get; } = new ChartCategoryAxisSelectMousewheelSettings<T>();

        public object Max { get; set; }

        public object Min { get; set; }

        public object To { get; set; }

        public Chart<T> Chart { get; set; }
    }
}
