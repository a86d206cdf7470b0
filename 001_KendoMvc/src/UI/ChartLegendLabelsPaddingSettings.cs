using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendLabelsPaddingSettings</b> serialization class
    /// </summary>
    public class ChartLegendLabelsPaddingSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendLabelsPaddingSettings{T}"/> instance to a dictionary.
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
        /// Specifies the ChartLegendLabels.padding.bottom CSS property.
        /// </summary>
        public double? Bottom { get; set; }
    
        /// <summary>
        /// Specifies the ChartLegendLabels.padding.left CSS property.
        /// </summary>
        public double? Left { get; set; }
    
        /// <summary>
        /// Specifies the ChartLegendLabels.padding.right CSS property.
        /// </summary>
        public double? Right { get; set; }
    
        /// <summary>
        /// Specifies the ChartLegendLabels.padding.top CSS property.
        /// </summary>
        public double? Top { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendLabelsPaddingSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Sides are written independently. Top = 4 alone gives { "top": 4 }, and with no side
            // set the dictionary is empty.
            var result = new Dictionary<string, object>();

            // HasValue separates unset from zero, so Bottom = 0 is sent while a null Bottom is
            // not.
            if (Bottom.HasValue)
            {
                // Boxing a nullable that has a value stores the plain double, so no null reaches
                // the dictionary.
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
