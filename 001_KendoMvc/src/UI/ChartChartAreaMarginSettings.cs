/*
 * Holds the four margin sides of the chart area and serializes them into a dictionary keyed
 * "bottom", "left", "right" and "top". Serialize calls the overridable SerializeSettings, which
 * writes a side only when it has a value. Setting Top = 10 and Bottom = 10 gives exactly those two
 * entries.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class ChartChartAreaMarginSettings<T> where T : class	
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

            if (Bottom.HasValue)
            {
                // HasValue tests the nullable, so 0 is kept and only null sides are omitted.
                result["bottom"] = Bottom;
            }

            if (Left.HasValue)
            {
                result["left"] = Left;
            }

            if (Right.HasValue)
            {
                result["right"] = Right;
            }

            if (Top.HasValue)
            {
                result["top"] = Top;
            }

            return result;
        }

        public double? Bottom { get; set; }

        public double? Left { get; set; }

        public double? Right { get; set; }

        public double? Top { get; set; }

        public Chart<T> Chart { get; set; }
    }
}
