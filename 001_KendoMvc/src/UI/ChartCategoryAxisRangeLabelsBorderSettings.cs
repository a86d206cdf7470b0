/*
 * Collects the border options for category-axis range labels and serializes them into a
 * dictionary. Serialize forwards to the overridable SerializeSettings, which includes color, dash
 * type and width only when each holds a value. Dash type is converted through its Serialize
 * extension before being stored.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class ChartCategoryAxisRangeLabelsBorderSettings<T> where T : class	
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
                result["dashType"] = DashType.Serialize();
            }

            if (Width.HasValue)
            {
                // Zero is a real width here: a Width of 0 has a value and is emitted.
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
