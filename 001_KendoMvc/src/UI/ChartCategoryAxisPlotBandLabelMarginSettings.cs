/*
 * Holds the four margin sides of a category-axis plot-band label and serializes them into a
 * dictionary with "bottom", "left", "right" and "top" keys. Serialize calls the overridable
 * SerializeSettings, which writes each side only when that side holds a value. The sides are
 * independent, so setting only Top to 4 gives a dictionary whose single entry is "top" = 4.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class ChartCategoryAxisPlotBandLabelMarginSettings<T> where T : class	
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
                // The test is on the nullable, not on the number, so an explicit 0 margin is kept
                // in the output.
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
