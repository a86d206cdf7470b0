using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendMarginSettings</b> serialization class
    /// </summary>
    public class ChartLegendMarginSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendMarginSettings{T}"/> instance to a dictionary.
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
        /// Specifies the Legend.margin.bottom CSS property.
        /// </summary>
        public double? Bottom { get; set; }
    
        /// <summary>
        /// Specifies the Legend.margin.left CSS property.
        /// </summary>
        public double? Left { get; set; }
    
        /// <summary>
        /// Specifies the Legend.margin.right CSS property.
        /// </summary>
        public double? Right { get; set; }
    
        /// <summary>
        /// Specifies the Legend.margin.top CSS property.
        /// </summary>
        public double? Top { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendMarginSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Only the sides that were set get a key. Right = 10 alone gives { "right": 10 }, and
            // an empty result makes the legend omit "margin".
            var result = new Dictionary<string, object>();

            // A zero side is written; only null is skipped.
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
