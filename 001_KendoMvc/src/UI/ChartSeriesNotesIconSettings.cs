using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the JSON settings for Icon.
    /// </summary>
    public class ChartSeriesNotesIconSettings<T> where T : class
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
        /// If specified, it defines the background (fill)
        /// color of the note icon marker. Accepts a valid CSS color string,
        /// including hex and rgb.
        /// The option can be specified per data item.
        /// </summary>
        public string Background
        {
            get;
            set;
        }

        /// <summary>
        /// Sets a configuration
        /// object that defines the note icon marker's border.
        /// </summary>
        public ChartSeriesNotesIconBorderSettings<T> Border { get; } = new ChartSeriesNotesIconBorderSettings<T>();

        /// <summary>
        /// If specified, it defines the size of the marker
        /// element. The size is defined in pixels.
        /// The option can be overridden per data item.
        /// </summary>
        public double? Size
        {
            get;
            set;
        }

        /// <summary>
        /// If specified, it defines shape of the marker
        /// element. The possible values are:
        /// </summary>
        public string Type
        {
            get;
            set;
        }

        /// <summary>
        /// If set to
        /// <c>true</c>, the icon marker elements are
        /// displayed.
        /// If set to
        /// <c>false</c>, the topIcon and icon
        /// components are hidden.
        /// If not specified, the visibility is inherited from the parent component
        /// (the series options).
        /// The option can be disabled per-point through the visible
        /// configuration.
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
        /// Options are added only when set. An untouched icon yields an empty dictionary, which
        /// lets the notes settings skip the "icon" key.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            if (Background?.HasValue() == true)
            {
                result["background"] = Background;
            }

            // Border is created by its read-only initializer, so it is never null here. Its
            // dictionary is nested only when it has at least one entry, which keeps an empty
            // border object out of the output.
            var border = Border.Serialize();
            if (border.Any())
            {
                result["border"] = border;
            }
            // A Size of 0 is still sent, because only null is skipped.
            if (Size != null)
            {
                result["size"] = Size;
            }
            if (Type?.HasValue() == true)
            {
                result["type"] = Type;
            }
            // An explicit false hides the icon. Null omits the key, so visibility comes from the
            // series.
            if (Visible != null)
            {
                result["visible"] = Visible;
            }
            return result;
        }
    }
}
