using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the JSON settings for Border.
    /// </summary>
    public class ChartSeriesNotesIconBorderSettings<T> where T : class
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
        /// If set, defines the color of the border. Accepts a valid CSS
        /// color string, including hex and rgb.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        /// <summary>
        /// If set, defines the width of the border (in pixels).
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
        /// Writes only the options that were set. An untouched border returns an empty dictionary,
        /// and the icon then leaves out its "border" key.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            // A Width of 0 is sent, because only null is skipped.
            if (Width != null)
            {
                result["width"] = Width;
            }
            return result;
        }
    }
}
