/*
 * Serializes the connector line of an x-axis note (dash type, width, color and length) into a
 * dictionary. Each option is added only when set. An empty result lets the note settings omit the
 * "line" key.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
     /// <summary>
     /// Represents the settings for configuring <see cref="ChartXAxisNotesLineSettings{T}"/>.
     /// </summary>
    public class ChartXAxisNotesLineSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public ChartDashType? DashType { get; set; }

        public double? Width { get; set; }

        public string Color { get; set; }

        public double? Length { get; set; }

        public Chart<T> Chart
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (DashType.HasValue)
            {
                // The dash type is stored as the output of its Serialize() extension rather than
                // as the raw enum.
                result["dashType"] = this.DashType.Serialize();
            }

            if (Width.HasValue)
            {
                result["width"] = this.Width;
            }

            if (Color?.HasValue() == true)
            {
                // Color is written only when it is non-null and its HasValue() extension returns
                // true.
                result["color"] = this.Color;
            }

            if (Length.HasValue)
            {
                // Length = 0 is still a value and yields "length": 0; only null leaves the key
                // out.
                result["length"] = this.Length;
            }

            return result;
        }
    }
}
