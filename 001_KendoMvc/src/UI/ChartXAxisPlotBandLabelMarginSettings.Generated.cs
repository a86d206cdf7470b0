/*
 * Converts the four margin sides of a plot band label into a dictionary keyed "bottom", "left",
 * "right" and "top". Each side is added only when set, so a partial margin serializes only the
 * given sides. For example, Left = 5 alone yields one entry.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
     /// <summary>
     /// Represents the settings for configuring <see cref="ChartXAxisPlotBandLabelMarginSettings{T}"/>.
     /// </summary>
    public class ChartXAxisPlotBandLabelMarginSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public double? Bottom { get; set; }

        public double? Left { get; set; }

        public double? Right { get; set; }

        public double? Top { get; set; }

        public Chart<T> Chart
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // HasValue checks presence, so Bottom = 0 is still emitted as "bottom": 0, while a
            // null side is omitted.
            if (Bottom.HasValue)
            {
                result["bottom"] = this.Bottom;
            }

            if (Left.HasValue)
            {
                result["left"] = this.Left;
            }

            if (Right.HasValue)
            {
                result["right"] = this.Right;
            }

            if (Top.HasValue)
            {
                result["top"] = this.Top;
            }

            // The result holds between zero and four entries, one per side that was set.
            return result;
        }
    }
}
