/*
 * Serializes the border of an x-axis note icon, its color and width, into a dictionary. An empty
 * result lets the icon settings omit the "border" key entirely.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
     /// <summary>
     /// Represents the settings for configuring <see cref="ChartXAxisNotesIconBorderSettings{T}"/>.
     /// </summary>
    public class ChartXAxisNotesIconBorderSettings<T> where T : class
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

            if (Width.HasValue)
            {
                // A width of 0 is still a value and is written as "width": 0.
                result["width"] = this.Width;
            }

            return result;
        }
    }
}
