using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the <b>ChartLegendInactiveItemsSettings</b> serialization class
    /// </summary>
    public class ChartLegendInactiveItemsSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current <see cref="ChartLegendInactiveItemsSettings{T}"/> instance to a dictionary.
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
        /// Provides access to settable Labels properties.
        /// </summary>
        public ChartLegendInactiveItemsLabelsSettings<T> Labels { get; } = new ChartLegendInactiveItemsLabelsSettings<T>();
    
        /// <summary>
        /// Gets or sets the Chart instance.
        /// </summary>
        public Chart<T>? Chart { get; set; }

        /// <summary>
        /// Serializes the current <see cref="ChartLegendInactiveItemsSettings{T}"/> instance to a dictionary.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> instance containg the serialized data.
        /// </returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Labels is the only option. Inactive items with no label settings serialize to an
            // empty dictionary, and the legend then omits "inactiveItems".
            var result = new Dictionary<string, object>();

            // Labels is get-only and never null. Its TemplateId branch reads Chart from the labels
            // object, not from this one.
            var labelsSettings = Labels.Serialize();
            if (labelsSettings.Any())
            {
                result["labels"] = labelsSettings;
            }
            return result;
        }
    }
}
