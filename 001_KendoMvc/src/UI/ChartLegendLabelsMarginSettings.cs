using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendLabelsMarginSettings</b> serialization class
    /// </summary>
    public class ChartLegendLabelsMarginSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendLabelsMarginSettings{T}"/> instance to a dictionary.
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
        /// Specifies the ChartLegendLabels.margin.bottom CSS property.
        /// </summary>
        public double? Bottom { get; set; }
    
        /// <summary>
        /// Specifies the ChartLegendLabels.margin.left CSS property.
        /// </summary>
        public double? Left { get; set; }
    
        /// <summary>
        /// Specifies the ChartLegendLabels.margin.right CSS property.
        /// </summary>
        public double? Right { get; set; }
    
        /// <summary>
        /// Specifies the ChartLegendLabels.margin.top CSS property.
        /// </summary>
        public double? Top { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendLabelsMarginSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Each side is independent. Setting only Left = 5 gives { "left": 5 }, and the other
            // sides get no key. With no side set, the result is empty.
            var result = new Dictionary<string, object>();

            // A side of 0 is still written; only null is left out, so 0 and unset are different.
            if (Bottom.HasValue)
            {
                // The nullable is boxed with its value, so the dictionary holds a double and never
                // a null.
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
