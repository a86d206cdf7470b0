/*
 * Holds the mouse-wheel options of a category-axis selection: an on/off switch plus reverse and
 * zoom settings. SerializeSettings emits only reverse and zoom. Enabled is never written here and
 * is instead read by the parent selection settings.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class ChartCategoryAxisSelectMousewheelSettings<T> where T : class	
    {
        public ChartCategoryAxisSelectMousewheelSettings()
        {
            // The wheel starts enabled, so the parent writes an explicit false only after Enabled
            // has been turned off.
            this.Enabled = true;
        }

        public bool Enabled { get; set; }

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

            if (Reverse.HasValue)
            {
                result["reverse"] = Reverse;
            }

            if (Zoom.HasValue)
            {
                // The zoom direction is stored as the result of its Serialize extension, not as
                // the raw enum.
                result["zoom"] = Zoom.Serialize();
            }

            return result;
        }

        public bool? Reverse { get; set; }

        public ChartZoomDirection? Zoom { get; set; }

        public Chart<T> Chart { get; set; }
    }
}
