/*
 * Collects the border options of a category-axis plot-band label and turns them into a dictionary
 * keyed by client option names. Serialize forwards to the overridable SerializeSettings, which
 * adds an entry only for each option that was given. An instance with nothing set yields an empty
 * dictionary, which lets a parent leave the border key out.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class ChartCategoryAxisPlotBandLabelBorderSettings<T> where T : class	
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
                // The nullable dash type goes through its Serialize extension, so the stored value
                // is that result rather than the enum itself.
                result["dashType"] = DashType.Serialize();
            }

            if (Width.HasValue)
            {
                // A Width of 0 still has a value and is written as 0, not skipped.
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
