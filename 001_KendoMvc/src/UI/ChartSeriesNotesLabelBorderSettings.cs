using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the JSON settings for Border.
    /// </summary>
    public class ChartSeriesNotesLabelBorderSettings<T> where T : class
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
        /// Sets the dash type of the note label border.
        /// </summary>
        public ChartDashType? DashType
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
        /// Writes color, dashType and width only when set. An empty result makes the label omit its
        /// "border" key.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            // DashType is converted by Serialize() rather than sent as the raw enum.
            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }
            // A Width of 0 is kept, because only null is skipped.
            if (Width != null)
            {
                result["width"] = Width;
            }
            return result;
        }
    }
}
