using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendPaddingSettings</b> serialization class
    /// </summary>
    public class ChartLegendPaddingSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendPaddingSettings{T}"/> instance to a dictionary.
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
        /// Specifies the Legend.padding.bottom CSS property.
        /// </summary>
        public double? Bottom { get; set; }
    
        /// <summary>
        /// Specifies the Legend.padding.left CSS property.
        /// </summary>
        public double? Left { get; set; }
    
        /// <summary>
        /// Specifies the Legend.padding.right CSS property.
        /// </summary>
        public double? Right { get; set; }
    
        /// <summary>
        /// Specifies the Legend.padding.top CSS property.
        /// </summary>
        public double? Top { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendPaddingSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Only the sides that were set get a key. Left = 2 and Top = 3 give { "left": 2,
            // "top": 3 }. An empty result makes the legend omit "padding".
            var result = new Dictionary<string, object>();

            // Zero is written; only null is skipped.
            if (Bottom.HasValue)
            {
                // The boxed value is the double itself, never a null.
                result["bottom"] = Bottom;
            }
            if (Left.HasValue)
            {
                result["left"] = Left;
            }
            if (Right.HasValue)
            {
                result["right"] = Right;
            }
            if (Top.HasValue)
            {
                result["top"] = Top;
            }
            return result;
        }
    }
}
