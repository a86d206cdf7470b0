/*
 * Gathers the x-axis major tick settings (color, size, visibility, width, step and skip) into a
 * dictionary for the chart's client configuration. The public Serialize only calls the virtual
 * SerializeSettings. That method copies each set property under a fixed camelCase key and leaves
 * out the rest, so an unconfigured instance returns an empty dictionary.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
     /// <summary>
     /// Represents the settings for configuring <see cref="ChartXAxisMajorTicksSettings{T}"/>.
     /// </summary>
    public class ChartXAxisMajorTicksSettings<T> where T : class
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

        public double? Size { get; set; }

        public bool? Visible { get; set; }

        public double? Width { get; set; }

        public double? Step { get; set; }

        public double? Skip { get; set; }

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

            if (Size.HasValue)
            {
                // The nullable double is stored boxed: Size = 4 puts the double 4 under "size".
                result["size"] = this.Size;
            }

            if (Visible.HasValue)
            {
                // A false Visible still counts as set and is written out.
                result["visible"] = this.Visible;
            }

            if (Width.HasValue)
            {
                result["width"] = this.Width;
            }

            if (Step.HasValue)
            {
                result["step"] = this.Step;
            }

            if (Skip.HasValue)
            {
                // Skip is written whenever it is non-null, whether or not Step was set.
                result["skip"] = this.Skip;
            }

            return result;
        }
    }
}
