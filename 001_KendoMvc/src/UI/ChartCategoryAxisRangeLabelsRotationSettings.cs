/*
 * Holds the structured rotation of category-axis range labels, an alignment string and a numeric
 * angle, and serializes whichever of them is set. The parent range-label settings use this
 * dictionary only when its internal RotationValue is empty.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class ChartCategoryAxisRangeLabelsRotationSettings<T> where T : class	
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

            if (Align.HasValue())
            {
                result["align"] = Align;
            }

            if (Angle.HasValue)
            {
                // An Angle of 0 has a value and is emitted as 0.
                result["angle"] = Angle;
            }

            return result;
        }

        public string Align { get; set; }

        public double? Angle { get; set; }

        public Chart<T> Chart { get; set; }
    }
}
