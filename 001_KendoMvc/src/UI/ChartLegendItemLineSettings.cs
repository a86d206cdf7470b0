using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendItemLineSettings</b> serialization class
    /// </summary>
    public class ChartLegendItemLineSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendItemLineSettings{T}"/> instance to a dictionary.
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
        /// Specifies the legend item line color.
        /// </summary>
        public string? Color { get; set; }
    
        /// <summary>
        /// Dash pattern of the legend item line; it is written as "dashType" only when set.
        /// </summary>
        public ChartDashType? DashType { get; set; }
    
        /// <summary>
        /// Specifies the legend item line opacity.
        /// </summary>
        public double? Opacity { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendItemLineSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Unset options leave no key. With nothing set, the item settings omit "line".
            var result = new Dictionary<string, object>();

            // Null is skipped by ?? false; a non-null string must also pass HasValue().
            if (Color?.HasValue() ?? false)
            {
                result["color"] = Color;
            }
            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }
            // An opacity of 0 is written; only null is left out.
            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }
            return result;
        }
    }
}
