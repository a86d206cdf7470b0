namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The "to" point markers of a range series.
    /// </summary>
    public class ChartSeriesMarkersToSettings<T> where T : class
    {
        public ChartSeriesMarkersToBorderSettings<T> Border { get; } = new ChartSeriesMarkersToBorderSettings<T>();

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

            return result;
        }
    }
}
