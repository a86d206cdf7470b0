using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the JSON settings for Median.
    /// </summary>
    public class ChartSeriesMedianSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings into a Dictionary optimized to be parsed to JSON.
        /// </summary>
        /// <returns>A Dictionary optimized to be parsed to JSON</returns>
        public Dictionary<string, object> Serialize()
        {
            // The base implementation returns a fresh dictionary each time, so edits to it do not
            // flow back.
            return SerializeSettings();
        }

        /// <summary>
        /// If set, defines the color of the Median line.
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
        /// Sets the dash type of the Median border.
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
        /// Sets the Median line opacity.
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
        /// Options are added only when set, and an untouched Median produces an empty dictionary.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            // DashType is converted by Serialize() rather than stored as the enum value.
            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }
            // Opacity and Width are dropped only when null, so a value of 0 is sent.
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
