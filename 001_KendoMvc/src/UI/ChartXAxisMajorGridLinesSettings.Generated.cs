/*
 * Turns the major grid line options of the x axis (color, dash type, visibility, width, step and
 * skip) into a dictionary for the chart's client configuration. Serialize passes the call to
 * SerializeSettings, which is protected virtual so a subclass can override it. Each nullable
 * number or flag is written only when it holds a value. Color is written only when it is non-null
 * and its HasValue() extension returns true.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
     /// <summary>
     /// Represents the settings for configuring <see cref="ChartXAxisMajorGridLinesSettings{T}"/>.
     /// </summary>
    public class ChartXAxisMajorGridLinesSettings<T> where T : class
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

            // The null-conditional makes a null Color compare as null rather than true, so the key
            // is skipped instead of the call throwing.
            if (Color?.HasValue() == true)
            {
                result["color"] = this.Color;
            }

            if (DashType.HasValue)
            {
                // The dash type is written through the enum's Serialize() extension rather than as
                // the raw enum.
                result["dashType"] = this.DashType.Serialize();
            }

            if (Visible.HasValue)
            {
                result["visible"] = this.Visible;
            }

            if (Width.HasValue)
            {
                result["width"] = this.Width;
            }

            if (Step.HasValue)
            {
                // A Step of 0 still has a value, so "step": 0 is emitted; only null leaves the key
                // out.
                result["step"] = this.Step;
            }

            if (Skip.HasValue)
            {
                result["skip"] = this.Skip;
            }

            return result;
        }
    }
}
