using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendFocusHighlightSettings</b> serialization class
    /// </summary>
    public class ChartLegendFocusHighlightSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendFocusHighlightSettings{T}"/> instance to a dictionary.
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
        /// Provides access to settable Border properties.
        /// </summary>
        public ChartLegendFocusHighlightBorderSettings<T> Border { get; } = new ChartLegendFocusHighlightBorderSettings<T>();
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendFocusHighlightSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Border is the only option here, so this dictionary is empty exactly when the border
            // has nothing set.
            var result = new Dictionary<string, object>();

            // Border is get-only and never null; callers configure it by changing this instance.
            var borderSettings = Border.Serialize();
            // Any() keeps an empty border from being sent as an empty object.
            if (borderSettings.Any())
            {
                result["border"] = borderSettings;
            }
            return result;
        }
    }
}
