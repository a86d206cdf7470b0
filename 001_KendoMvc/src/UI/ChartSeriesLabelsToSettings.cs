namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The "to" labels of a range series: their border, margin and padding.
    /// </summary>
    public class ChartSeriesLabelsToSettings
    {
        public ChartSeriesLabelsToBorderSettings Border { get; } = new ChartSeriesLabelsToBorderSettings();

        public ChartSeriesLabelsToMarginSettings Margin { get; } = new ChartSeriesLabelsToMarginSettings();

        public ChartSeriesLabelsToPaddingSettings Padding { get; } = new ChartSeriesLabelsToPaddingSettings();

        /// <summary>
        /// Only the options that are set are written.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            var border = Border.Serialize();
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
