using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendItemMarkersBorderSettings</b> serialization class
    /// </summary>
    public class ChartLegendItemMarkersBorderSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendItemMarkersBorderSettings{T}"/> instance to a dictionary.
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
        /// The color of the border.
        /// </summary>
        public string? Color { get; set; }
    
        /// <summary>
        /// The client-side handler that returns the border color.
        /// </summary>
        public ClientHandlerDescriptor? ColorHandler { get; set; }
    
        /// <summary>
        /// Dash pattern of the marker border; it is written only when set.
        /// </summary>
        public ChartDashType? DashType { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendItemMarkersBorderSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Unset options leave no key; an empty border adds no "border" entry to the markers.
            var result = new Dictionary<string, object>();

            // When both ColorHandler and Color are set, the handler alone goes under "color".
            // Color is used only when no handler has a value.
            if (ColorHandler?.HasValue() ?? false)
            {
                result["color"] = ColorHandler;
            }
            else if (Color?.HasValue() ?? false)
            {
                result["color"] = Color;
            }
            if (DashType.HasValue)
            {
                // Stored as the result of Serialize(), not as the enum itself.
                result["dashType"] = DashType.Serialize();
            }
            return result;
        }
    }
}
