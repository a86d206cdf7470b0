namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The highlight of a series legend item.
    /// </summary>
    public class ChartSeriesLegendItemHighlightSettings
    {
        public ChartSeriesLegendItemHighlightMarkersSettings Markers { get; } = new ChartSeriesLegendItemHighlightMarkersSettings();

        public bool? Visible { get; set; }

        /// <summary>
        /// Only the options that are set are written.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            var markers = Markers.Serialize();
            if (markers.Count > 0)
            {
                result["markers"] = markers;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            return result;
        }
    }
}
