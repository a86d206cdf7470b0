/*
 * Holds the border options of a category-axis title and serializes them into a dictionary.
 * Serialize forwards to the overridable SerializeSettings, which adds color, dash type and width
 * only when each is set. Dash type goes through its Serialize extension before being stored.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class ChartCategoryAxisTitleBorderSettings<T> where T : class	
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
                // A Width of 0 counts as set and is written.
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
