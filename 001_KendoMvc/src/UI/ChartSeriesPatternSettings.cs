using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the JSON settings for Pattern.
    /// </summary>
    public class ChartSeriesPatternSettings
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
        /// The background color of the overlay pattern drawings. Accepts a
        /// valid CSS color string, including hex and rgb.
        /// </summary>
        public string Background
        {
            get;
            set;
        }

        /// <summary>
        /// The stroke color of the overlay pattern drawings. Accepts a
        /// valid CSS color string, including hex and rgb.
        /// If not specified, and the "pattern.width" option is set (e.g. in
        /// case of "Bubble" series), the border is drawn using the series
        /// color.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        /// <summary>
        /// The gap between the pattern drawings.
        /// </summary>
        public double? Gap
        {
            get;
            set;
        }

        /// <summary>
        /// The border radius of pattern drawings.
        /// </summary>
        public double? Radius
        {
            get;
            set;
        }

        /// <summary>
        /// The size of the pattern drawings.
        /// </summary>
        public double? Size
        {
            get;
            set;
        }

        /// <summary>
        /// The stroke width of the pattern drawings.
        /// </summary>
        public double? Width
        {
            get;
            set;
        }

        /// <summary>
        /// The type of pattern.
        /// </summary>
        public ChartSeriesPattern? Type
        {
            get;
            set;
        }

        /// <summary>
        /// Each option is added only when set, so an untouched pattern yields an empty dictionary.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            // Background and Color are sent only when HasValue() accepts the string. Null adds no
            // key.
            if (Background?.HasValue() == true)
            {
                result["background"] = Background;
            }
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            // Gap, Radius, Size and Width are skipped only when null. A value of 0 is real and is
            // sent.
            if (Gap != null)
            {
                result["gap"] = Gap;
            }
            if (Radius != null)
            {
                result["radius"] = Radius;
            }
            if (Size != null)
            {
                result["size"] = Size;
            }
            if (Width != null)
            {
                result["width"] = Width;
            }
            // Type is converted through Serialize(). A null Type omits the key and leaves the
            // pattern type to the client.
            if (Type.HasValue)
            {
                result["type"] = Type.Serialize();
            }
            return result;
        }
    }
}
