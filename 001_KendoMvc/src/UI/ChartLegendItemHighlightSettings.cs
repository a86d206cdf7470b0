using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendItemHighlightSettings</b> serialization class
    /// </summary>
    public class ChartLegendItemHighlightSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendItemHighlightSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        public Dictionary<string, object> Serialize()
        {
            // Delegates to the virtual SerializeSettings.
            return SerializeSettings();
        }

        /// <summary>
        /// Provides access to settable Markers properties.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettings<T> Markers { get; } = new ChartLegendItemHighlightMarkersSettings<T>();
    
        /// <summary>
        /// To enable/disable highlight
        /// </summary>
        public bool? Visible { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendItemHighlightSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // The two parts are independent. Empty Markers adds no key, and Visible is written on
            // its own whenever it is non-null.
            var result = new Dictionary<string, object>();

            // Markers is get-only and never null. Its own handler-over-value rules decide what
            // appears inside "markers".
            var markersSettings = Markers.Serialize();
            if (markersSettings.Any())
            {
                result["markers"] = markersSettings;
            }
            // Only null is skipped, so an explicit false is sent to the client.
            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }
            return result;
        }
    }
}
