using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendBorderSettings</b> serialization class
    /// </summary>
    public class ChartLegendBorderSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendBorderSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        public Dictionary<string, object> Serialize()
        {
            // Delegates to the virtual SerializeSettings, which a subclass may override.
            return SerializeSettings();
        }

        /// <summary>
        /// Specifies the stroke color of the border. When set to null no border will be visible.
        /// </summary>
        public string? Color { get; set; }
    
        /// <summary>
        /// Dash pattern of the border stroke; it is left out of the output while null.
        /// </summary>
        public ChartDashType? DashType { get; set; }
    
        /// <summary>
        /// The width of the stroke.
        /// </summary>
        public double? Width { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendBorderSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Each key appears only for a set option. With nothing set, the legend gets no
            // "border" entry at all.
            var result = new Dictionary<string, object>();

            if (Color?.HasValue() ?? false)
            {
                result["color"] = Color;
            }
            if (DashType.HasValue)
            {
                // The enum goes through Serialize() rather than being stored as the enum value
                // itself.
                result["dashType"] = DashType.Serialize();
            }
            if (Width.HasValue)
            {
                result["width"] = Width;
            }
            return result;
        }
    }
}
