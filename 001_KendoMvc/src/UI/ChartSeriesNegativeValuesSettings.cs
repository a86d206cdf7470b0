using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the JSON settings for NegativeValues.
    /// </summary>
    public class ChartSeriesNegativeValuesSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings into a Dictionary optimized to be parsed to JSON.
        /// </summary>
        /// <returns>A Dictionary optimized to be parsed to JSON</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the color of the bars and Area rendered for negative values.
        /// The closing border color will be same if the Border is not specified.
        /// If set, the color will refer to the border area color.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        /// <summary>
        /// If set to
        /// <c>true</c>, all negative values are represented by a separate
        /// series color.
        /// In
        /// <c>Stacked</c> charts values may
        /// be mixed, as the sum of the previous positive values may change from
        /// negative to positive. In this case some area/bar segments are
        /// represented with the " usual" series color, while others use the
        /// negative values series color.
        /// The Scatter Charts will show the negative points with filled markers.
        /// </summary>
        public bool? Visible
        {
            get;
            set;
        }

        public Chart<T> Chart
        {
            get;
            set;
        }

        /// <summary>
        /// Only options that were set are written. With neither set, the result is empty.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            // Color is sent only when HasValue() accepts the string. A null Color adds no key.
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            // Visible is a nullable bool, so an explicit false is sent while null leaves the key
            // out.
            if (Visible != null)
            {
                result["visible"] = Visible;
            }
            return result;
        }
    }
}
