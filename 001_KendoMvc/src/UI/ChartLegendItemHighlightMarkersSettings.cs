using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendItemHighlightMarkersSettings</b> serialization class
    /// </summary>
    public class ChartLegendItemHighlightMarkersSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendItemHighlightMarkersSettings{T}"/> instance to a dictionary.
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
        /// The background color of the markers.
        /// </summary>
        public string? Background { get; set; }
    
        /// <summary>
        /// The client-side handler that returns the background color.
        /// </summary>
        public ClientHandlerDescriptor? BackgroundHandler { get; set; }
    
        /// <summary>
        /// Provides access to settable Border properties.
        /// </summary>
        public ChartLegendItemHighlightMarkersBorderSettings<T> Border { get; } = new ChartLegendItemHighlightMarkersBorderSettings<T>();
    
        /// <summary>
        /// The border radius of the markers.
        /// </summary>
        public double? BorderRadius { get; set; }
    
        /// <summary>
        /// Whether the markers are visible.
        /// </summary>
        public bool? Visible { get; set; }
    
        /// <summary>
        /// The client-side handler that returns the visibility.
        /// </summary>
        public ClientHandlerDescriptor? VisibleHandler { get; set; }
    
        /// <summary>
        /// - markers visual handler.
        /// </summary>
        public ClientHandlerDescriptor? Visual { get; set; }
    
        /// <summary>
        /// Marker shape; TypeHandler overrides it when both are set.
        /// </summary>
        public ChartMarkerShape? Type { get; set; }
    
        /// <summary>
        /// The client-side handler that returns the marker shape.
        /// </summary>
        public ClientHandlerDescriptor? TypeHandler { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendItemHighlightMarkersSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Unset options leave no key. Each handler and value pair shares one key, so each key
            // is written at most once.
            var result = new Dictionary<string, object>();

            // The handler wins over the plain Background; setting both sends only the handler.
            if (BackgroundHandler?.HasValue() ?? false)
            {
                result["background"] = BackgroundHandler;
            }
            else if (Background?.HasValue() ?? false)
            {
                result["background"] = Background;
            }
            // Border is get-only and never null; an empty border adds no "border" key.
            var borderSettings = Border.Serialize();
            if (borderSettings.Any())
            {
                result["border"] = borderSettings;
            }
            if (BorderRadius.HasValue)
            {
                result["borderRadius"] = BorderRadius;
            }
            // Same rule as for background: VisibleHandler beats Visible. Visible = false is still
            // written, because only null counts as unset.
            if (VisibleHandler?.HasValue() ?? false)
            {
                result["visible"] = VisibleHandler;
            }
            else if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }
            // Visual has no plain-value counterpart and is written only when its HasValue() holds.
            if (Visual?.HasValue() ?? false)
            {
                result["visual"] = Visual;
            }
            // TypeHandler beats Type. Type goes through Serialize() rather than being stored as
            // the enum.
            if (TypeHandler?.HasValue() ?? false)
            {
                result["type"] = TypeHandler;
            }
            else if (Type.HasValue)
            {
                result["type"] = Type.Serialize();
            }
            return result;
        }
    }
}
