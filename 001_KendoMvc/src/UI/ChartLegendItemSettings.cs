using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendItemSettings</b> serialization class
    /// </summary>
    public class ChartLegendItemSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendItemSettings{T}"/> instance to a dictionary.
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
        /// Provides access to settable Area properties.
        /// </summary>
        public ChartLegendItemAreaSettings<T> Area { get; } = new ChartLegendItemAreaSettings<T>();
    
        /// <summary>
        /// Specifies the legend item cursor CSS property.
        /// </summary>
        public string? Cursor { get; set; }
    
        /// <summary>
        /// Provides access to settable Highlight properties.
        /// </summary>
        public ChartLegendItemHighlightSettings<T> Highlight { get; } = new ChartLegendItemHighlightSettings<T>();
    
        /// <summary>
        /// Provides access to settable Line properties.
        /// </summary>
        public ChartLegendItemLineSettings<T> Line { get; } = new ChartLegendItemLineSettings<T>();
    
        /// <summary>
        /// Provides access to settable Markers properties.
        /// </summary>
        public ChartLegendItemMarkersSettings<T> Markers { get; } = new ChartLegendItemMarkersSettings<T>();
    
        /// <summary>
        /// - legend item visual handler.
        /// </summary>
        public ClientHandlerDescriptor? Visual { get; set; }
    
        /// <summary>
        /// Legend item type; it is written through Serialize() only when set.
        /// </summary>
        public ChartLegendItemType? Type { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendItemSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // The four nested groups (Area, Highlight, Line, Markers) are serialized on every
            // call. Each adds a key only when its dictionary has entries, so with nothing set the
            // legend omits "item".
            var result = new Dictionary<string, object>();

            // The nested groups are get-only and never null, so they are serialized without a null
            // check.
            var areaSettings = Area.Serialize();
            if (areaSettings.Any())
            {
                result["area"] = areaSettings;
            }
            // Cursor is kept only if it is non-null and accepted by HasValue().
            if (Cursor?.HasValue() ?? false)
            {
                result["cursor"] = Cursor;
            }
            var highlightSettings = Highlight.Serialize();
            if (highlightSettings.Any())
            {
                result["highlight"] = highlightSettings;
            }
            var lineSettings = Line.Serialize();
            if (lineSettings.Any())
            {
                result["line"] = lineSettings;
            }
            var markersSettings = Markers.Serialize();
            if (markersSettings.Any())
            {
                result["markers"] = markersSettings;
            }
            // Visual is a client handler descriptor with no plain-value alternative; it is written
            // only when its HasValue() holds.
            if (Visual?.HasValue() ?? false)
            {
                result["visual"] = Visual;
            }
            if (Type.HasValue)
            {
                result["type"] = Type.Serialize();
            }
            return result;
        }
    }
}
