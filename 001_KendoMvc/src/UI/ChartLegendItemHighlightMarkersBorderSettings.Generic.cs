using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendItemHighlightMarkersBorderSettings</b> serialization class
    /// </summary>
    public class ChartLegendItemHighlightMarkersBorderSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendItemHighlightMarkersBorderSettings{T}"/> instance to a dictionary.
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
        /// Dash pattern of the highlight marker border; it is written only when set.
        /// </summary>
        public ChartDashType? DashType { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendItemHighlightMarkersBorderSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Unset options leave no key, so an empty border adds nothing to the markers
            // dictionary.
            var result = new Dictionary<string, object>();

            // ColorHandler takes precedence. When both it and Color are set, only the handler is
            // written under "color" and Color is ignored.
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
                // Stored as the result of Serialize(), not as the raw enum.
                result["dashType"] = DashType.Serialize();
            }
            return result;
        }
    }
}
