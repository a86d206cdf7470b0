using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendItemAreaSettings</b> serialization class
    /// </summary>
    public class ChartLegendItemAreaSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendItemAreaSettings{T}"/> instance to a dictionary.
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
        /// Specifies the ChartLegendItemArea.background CSS property.
        /// </summary>
        public string? Background { get; set; }
    
        /// <summary>
        /// Specifies the ChartLegendItemArea.fill.opacity.
        /// </summary>
        public double? Opacity { get; set; }
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendItemAreaSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // An unset Background or Opacity leaves no key. With neither set, the item settings
            // drop the "area" entry.
            var result = new Dictionary<string, object>();

            // Null is skipped by ?? false; a non-null string still has to pass HasValue().
            if (Background?.HasValue() ?? false)
            {
                result["background"] = Background;
            }
            // An opacity of 0 counts as set and is written. No range check is made here, so the
            // value goes out as given.
            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }
            return result;
        }
    }
}
