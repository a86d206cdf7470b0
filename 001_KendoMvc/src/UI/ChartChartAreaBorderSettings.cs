/*
 * Holds the border options of the chart area and serializes them into a dictionary. Serialize
 * forwards to the overridable SerializeSettings, which includes color, dash type and width only
 * when each holds a value. Nothing set yields an empty dictionary.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class ChartChartAreaBorderSettings<T> where T : class	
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

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (DashType.HasValue)
            {
                // The dash type is stored as the result of its Serialize extension rather than as
                // the enum.
                result["dashType"] = DashType.Serialize();
            }

            if (Width.HasValue)
            {
                // A Width of 0 still has a value and is written.
                result["width"] = Width;
            }

            return result;
        }

        public string Color { get; set; }

        public ChartDashType? DashType { get; set; }

        public double? Width { get; set; }

        public Chart<T> Chart { get; set; }
    }
}
