/*
 * Gathers the legend item options of a series into one dictionary. Area, Highlight, Line and
 * Markers are get-only objects created with the instance. Serialize asks each of them for its own
 * dictionary and nests it only when it is non-empty. Cursor, Type and Visual are copied directly
 * when present.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The legend item of a series: its area, highlight, line, markers, cursor, type and visual.
    /// </summary>
    public class ChartSeriesLegendItemSettings
    {
        public ChartSeriesLegendItemAreaSettings Area { get; } = new ChartSeriesLegendItemAreaSettings();

        public string Cursor { get; set; }

        public ChartSeriesLegendItemHighlightSettings Highlight { get; } = new ChartSeriesLegendItemHighlightSettings();

        public ChartSeriesLegendItemLineSettings Line { get; } = new ChartSeriesLegendItemLineSettings();

        public ChartSeriesLegendItemMarkersSettings Markers { get; } = new ChartSeriesLegendItemMarkersSettings();

        public string Type { get; set; }

        public ClientHandlerDescriptor Visual { get; set; }

        /// <summary>
        /// Only the options that are set are written.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // The child settings are never null, so their Serialize can be called without checks;
            // a child with nothing set leaves no key.
            var area = Area.Serialize();
            if (area.Count > 0)
            {
                result["area"] = area;
            }

            if (Cursor.HasValue())
            {
                result["cursor"] = Cursor;
            }

            var highlight = Highlight.Serialize();
            if (highlight.Count > 0)
            {
                result["highlight"] = highlight;
            }

            var line = Line.Serialize();
            if (line.Count > 0)
            {
                result["line"] = line;
            }

            var markers = Markers.Serialize();
            if (markers.Count > 0)
            {
                result["markers"] = markers;
            }

            // Type is a plain string here and is written as given, without any enum conversion.
            if (Type.HasValue())
            {
                result["type"] = Type;
            }

            // Visual has no plain form, only a handler, which is written when it reports a value.
            if (Visual?.HasValue() == true)
            {
                result["visual"] = Visual;
            }

            return result;
        }
    }
}
