using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendFocusHighlightBorderSettings</b> serialization class
    /// </summary>
    public class ChartLegendFocusHighlightBorderSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendFocusHighlightBorderSettings{T}"/> instance to a dictionary.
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
        /// The color of the focus highlight border.
        /// </summary>
        public string? Color { get; set; }
    
        /// <summary>
        /// Dash pattern of the focus highlight border; it is written as "dashType" only when set.
        /// </summary>
        public ChartDashType? DashType { get; set; }
    
        /// <summary>
        /// The width of the focus highlight border.
        /// </summary>
        public double? Width { get; set; }
    
        /// <summary>
        /// The opacity of the focus highlight border.
        /// </summary>
        public double? Opacity { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendFocusHighlightBorderSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Unset options leave no key. An all-unset border makes FocusHighlight emit nothing,
            // which in turn leaves "focusHighlight" out of the legend.
            var result = new Dictionary<string, object>();

            if (Color?.HasValue() ?? false)
            {
                result["color"] = Color;
            }
            if (DashType.HasValue)
            {
                // Stored as the result of Serialize(), not as the raw enum.
                result["dashType"] = DashType.Serialize();
            }
            if (Width.HasValue)
            {
                result["width"] = Width;
            }
            // An opacity of 0 is still written; only null is skipped.
            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }
            return result;
        }
    }
}
