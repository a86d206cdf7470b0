using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the JSON settings for Line.
    /// </summary>
    public class ChartSeriesNotesLineSettings<T> where T : class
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
        /// Sets the dash type of the note line.
        /// </summary>
        public ChartDashType? DashType
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the width of the note line (in pixels).
        /// </summary>
        public double? Width
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the style of the note line connecting the note with the
        /// target point.
        /// If not specified, the series color is used for styling the note
        /// line.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the length of the note line (in pixels).
        /// </summary>
        public double? Length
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
        /// Unset options are omitted. An empty result lets the notes settings leave out "line".
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            // DashType is sent in its serialized client form, not as the raw enum.
            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }
            // A Width or Length of 0 is still sent, because only null is skipped.
            if (Width != null)
            {
                result["width"] = Width;
            }
            // A Color is written only when HasValue() accepts it. A null Color adds no key.
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            if (Length != null)
            {
                result["length"] = Length;
            }
            return result;
        }
    }
}
