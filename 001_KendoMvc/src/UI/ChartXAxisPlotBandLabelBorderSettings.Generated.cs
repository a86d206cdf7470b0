/*
 * Serializes the border of a plot band label (color, dash type and width) into a dictionary. Only
 * the options that were set are added. An empty result lets the label omit its "border" key.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
     /// <summary>
     /// Represents the settings for configuring <see cref="ChartXAxisPlotBandLabelBorderSettings{T}"/>.
     /// </summary>
    public class ChartXAxisPlotBandLabelBorderSettings<T> where T : class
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

        public double? Width { get; set; }

        public Chart<T> Chart
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Color is added only when it is non-null and its HasValue() extension returns true.
            if (Color?.HasValue() == true)
            {
                result["color"] = this.Color;
            }

            if (DashType.HasValue)
            {
                // The dash type is stored through the enum's Serialize() extension, not as the
                // enum value.
                result["dashType"] = this.DashType.Serialize();
            }

            if (Width.HasValue)
            {
                // Width is written whenever it holds a value, including 0.
                result["width"] = this.Width;
            }

            return result;
        }
    }
}
