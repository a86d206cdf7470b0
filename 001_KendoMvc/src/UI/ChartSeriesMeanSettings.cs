using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the JSON settings for Mean.
    /// </summary>
    public class ChartSeriesMeanSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings into a Dictionary optimized to be parsed to JSON.
        /// </summary>
        /// <returns>A Dictionary optimized to be parsed to JSON</returns>
        public Dictionary<string, object> Serialize()
        {
            // The base implementation builds a new dictionary on each call, so changing the result
            // does not change these settings.
            return SerializeSettings();
        }

        /// <summary>
        /// If set, defines the color of the Mean line.
        /// Default value is
        /// <c>null</c>. This means that the color will be
        /// set by the visual.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the dash type of the Mean border.
        /// Default value is
        /// <c>undefined</c>, which means that the dash
        /// type will be defined by the current
        /// <c>visual</c>.
        /// </summary>
        public ChartDashType? DashType
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the Mean line opacity.
        /// </summary>
        public double? Opacity
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the width
        /// </summary>
        public double? Width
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
        /// Each option is written only when set, so an untouched Mean yields an empty dictionary.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            // DashType goes through Serialize() to reach its client form instead of being sent as
            // the raw enum.
            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }
            // Only null is skipped, so an Opacity or Width of 0 is still sent.
            if (Opacity != null)
            {
                result["opacity"] = Opacity;
            }
            if (Width != null)
            {
                result["width"] = Width;
            }
            return result;
        }
    }
}
