/*
 * Combines the three nested settings of a legend title, its border, margin and padding, into one
 * dictionary. Each group is added only when its own Serialize returns at least one entry. The
 * nested objects are get-only and created with the title, so callers set their values in place.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The title of the chart legend: its border, margin and padding.
    /// </summary>
    public class ChartLegendTitleSettings<T> where T : class
    {
        public ChartLegendTitleBorderSettings<T> Border { get; } = new ChartLegendTitleBorderSettings<T>();

        public ChartLegendTitleMarginSettings<T> Margin { get; } = new ChartLegendTitleMarginSettings<T>();

        public ChartLegendTitlePaddingSettings<T> Padding { get; } = new ChartLegendTitlePaddingSettings<T>();

        public Chart<T> Chart { get; set; }

        /// <summary>
        /// Only the options that are set are written.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            var border = Border.Serialize();
            // For example, a title with only Margin.Top = 4 serializes to { margin = { top = 4 }
            // }, with no border or padding keys.
            if (border.Count > 0)
            {
                result["border"] = border;
            }

            var margin = Margin.Serialize();
            if (margin.Count > 0)
            {
                result["margin"] = margin;
            }

            var padding = Padding.Serialize();
            if (padding.Count > 0)
            {
                result["padding"] = padding;
            }

            return result;
        }
    }
}
