/*
 * Serializes one x-axis plot band: its color, range bounds From and To, opacity and a nested
 * label. From and To are typed object, so they are copied as given whenever non-null. The label is
 * a separate settings object whose dictionary is included only when it holds entries.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
     /// <summary>
     /// Represents the settings for configuring <see cref="ChartXAxisPlotBand{T}"/>.
     /// </summary>
    public class ChartXAxisPlotBand<T> where T : class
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

        public object From { get; set; }

        public double? Opacity { get; set; }

        public object To { get; set; }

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

            // From is tested only for null, so any boxed value, including 0, is passed through
            // unchanged.
            if (From != null)
            {
                result["from"] = this.From;
            }

            // Label is created with the band and is get-only, so it is never null here. An empty
            // dictionary leaves "label" out.
            var label = Label.Serialize();
            if (label.Any())
            {
                result["label"] = label;
            }

            if (Opacity.HasValue)
            {
                // An opacity of 0 still counts as set and is written.
                result["opacity"] = this.Opacity;
            }

            if (To != null)
            {
                // To follows the same rule as From: any non-null object is stored as is.
                result["to"] = this.To;
            }

            return result;
        }
        /// <summary>
        /// A fixed label settings object that callers configure in place; it is serialized with the
        /// band.
        /// </summary>
        public ChartXAxisPlotBandLabelSettings<T> Label { get; } = new ChartXAxisPlotBandLabelSettings<T>();
    }
}
