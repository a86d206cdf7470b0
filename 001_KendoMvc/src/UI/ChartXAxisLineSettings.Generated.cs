/*
 * Collects the color, dash type, visibility and width of an x-axis line into a string-keyed
 * dictionary for the client-side chart configuration. Serialize passes the call to the protected
 * virtual SerializeSettings, which adds a key only for a property that has been set, so an
 * untouched instance yields an empty dictionary.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
     /// <summary>
     /// Represents the settings for configuring <see cref="ChartXAxisLineSettings{T}"/>.
     /// </summary>
    public class ChartXAxisLineSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Color { get; set; }

        public ChartDashType? DashType { get; set; }

        public bool? Visible { get; set; }

        public double? Width { get; set; }

        public Chart<T> Chart
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                result["color"] = this.Color;
            }

            if (DashType.HasValue)
            {
                // The nullable enum is stored as the result of its Serialize() extension, not as
                // the enum value itself.
                result["dashType"] = this.DashType.Serialize();
            }

            if (Visible.HasValue)
            {
                // HasValue tests whether a value is present, not whether it is true, so Visible =
                // false is still written as "visible": false.
                result["visible"] = this.Visible;
            }

            if (Width.HasValue)
            {
                result["width"] = this.Width;
            }

            return result;
        }
    }
}
