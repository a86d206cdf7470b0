using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartChartAreaSettings</b> serialization class
    /// </summary>
    public class ChartChartAreaSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartChartAreaSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        public Dictionary<string, object> Serialize()
        {
            // Public entry point; it delegates to the virtual SerializeSettings so a subclass can
            // change the output without changing callers.
            return SerializeSettings();
        }

        /// <summary>
        /// Specifies the ChartArea.background CSS property.
        /// </summary>
        public string? Background { get; set; }
    
        /// <summary>
        /// Provides access to settable Border properties.
        /// </summary>
        public ChartChartAreaBorderSettings<T> Border { get; } = new ChartChartAreaBorderSettings<T>();
    
        /// <summary>
        /// Specifies the ChartArea.height CSS property.
        /// </summary>
        public double? Height { get; set; }
    
        /// <summary>
        /// Provides access to settable Margin properties.
        /// </summary>
        public ChartChartAreaMarginSettings<T> Margin { get; } = new ChartChartAreaMarginSettings<T>();
    
        /// <summary>
        /// Specifies the ChartArea.opacity CSS property.
        /// </summary>
        public double? Opacity { get; set; }
    
        /// <summary>
        /// Specifies the ChartArea.width CSS property.
        /// </summary>
        public double? Width { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartChartAreaSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Only options that were set get a key, so an untouched settings object serializes to
            // an empty dictionary.
            var result = new Dictionary<string, object>();

            // The ?? false skips a null Background; a non-null string is written only when
            // HasValue() accepts it.
            if (Background?.HasValue() ?? false)
            {
                result["background"] = Background;
            }
            // Border is get-only and created with this object, so it is never null here. An empty
            // result adds no "border" key rather than an empty object.
            var borderSettings = Border.Serialize();
            if (borderSettings.Any())
            {
                result["border"] = borderSettings;
            }
            // Zero counts as set: Height = 0 is written, and only null is left out.
            if (Height.HasValue)
            {
                result["height"] = Height;
            }
            var marginSettings = Margin.Serialize();
            if (marginSettings.Any())
            {
                result["margin"] = marginSettings;
            }
            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }
            if (Width.HasValue)
            {
                result["width"] = Width;
            }
            return result;
        }
    }
}
