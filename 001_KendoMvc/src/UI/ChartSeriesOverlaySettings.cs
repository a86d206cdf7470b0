using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the JSON settings for Overlay.
    /// </summary>
    public class ChartSeriesOverlaySettings<T> where T : class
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
        /// Overlays the series content with a gradient
        /// layer.
        /// If not specified, the theme defaults are used.
        /// Set to
        /// <c>none</c> to disable the gradient
        /// effect.
        /// </summary>
        public ChartSeriesGradient? Gradient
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
        /// Gradient is the only option here, so when it is null the result is empty.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Gradient.HasValue)
            {
                // Gradient is converted by Serialize() into its client form rather than sent as
                // the raw enum value.
                result["gradient"] = Gradient.Serialize();
            }
            return result;
        }
    }
}
