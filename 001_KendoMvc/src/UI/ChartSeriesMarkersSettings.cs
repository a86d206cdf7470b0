namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The point markers of a series; range series add their "from" and "to" markers.
    /// </summary>
    public class ChartSeriesMarkersSettings<T> where T : class
    {
        public ChartSeriesMarkersBorderSettings<T> Border { get; } = new ChartSeriesMarkersBorderSettings<T>();

        public ChartSeriesMarkersFromSettings<T> From { get; } = new ChartSeriesMarkersFromSettings<T>();

        public ChartSeriesMarkersToSettings<T> To { get; } = new ChartSeriesMarkersToSettings<T>();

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

            var from = From.Serialize();
            if (from.Count > 0)
            {
                result["from"] = from;
            }

            var to = To.Serialize();
            if (to.Count > 0)
            {
                result["to"] = to;
            }

            return result;
        }
    }
}
