/*
 * Gathers the default axis options that Chart writes under axisDefaults. Serialize forwards to the
 * virtual SerializeSettings, which asks each nested group for its dictionary in a fixed order and
 * keeps a key only when that dictionary has entries. Plot bands are a list: each band is
 * serialized, and the list is kept when it has any bands.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Default options of all the chart's axes ("axisDefaults"). Each nested group is written only when
    /// it holds an option, so untouched defaults serialize to an empty dictionary.
    /// </summary>
    public class ChartAxisDefaultsSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize() => SerializeSettings();

        public ChartAxisDefaultsCrosshairSettings<T> Crosshair { get; } = new ChartAxisDefaultsCrosshairSettings<T>();

        public ChartAxisDefaultsLabelsSettings<T> Labels { get; } = new ChartAxisDefaultsLabelsSettings<T>();

        public ChartAxisDefaultsLineSettings<T> Line { get; } = new ChartAxisDefaultsLineSettings<T>();

        public ChartAxisDefaultsMajorGridLinesSettings<T> MajorGridLines { get; } = new ChartAxisDefaultsMajorGridLinesSettings<T>();

        public ChartAxisDefaultsMajorTicksSettings<T> MajorTicks { get; } = new ChartAxisDefaultsMajorTicksSettings<T>();

        public ChartAxisDefaultsMinorGridLinesSettings<T> MinorGridLines { get; } = new ChartAxisDefaultsMinorGridLinesSettings<T>();

        public ChartAxisDefaultsMinorTicksSettings<T> MinorTicks { get; } = new ChartAxisDefaultsMinorTicksSettings<T>();

        /// <summary>
        /// Bands are serialized in list order, and each is kept even if its own dictionary is
        /// empty.
        /// </summary>
        public List<ChartAxisDefaultsSettingsPlotBand<T>> PlotBands { get; } = new List<ChartAxisDefaultsSettingsPlotBand<T>>();

        public ChartAxisDefaultsTitleSettings<T> Title { get; } = new ChartAxisDefaultsTitleSettings<T>();

        public Chart<T> Chart { get; set; }

        /// <summary>
        /// Virtual so a subclass can add or replace keys; the public Serialize always routes
        /// through it.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Any is called on each result directly, so every group's Serialize must return a
            // dictionary rather than null.
            var crosshair = Crosshair.Serialize();
            if (crosshair.Any())
            {
                result["crosshair"] = crosshair;
            }

            // Labels applies the same empty-group rule one level down, so a labels key appears
            // only when margin, padding or rotation returns entries.
            var labels = Labels.Serialize();
            if (labels.Any())
            {
                result["labels"] = labels;
            }

            var line = Line.Serialize();
            if (line.Any())
            {
                result["line"] = line;
            }

            var majorGridLines = MajorGridLines.Serialize();
            if (majorGridLines.Any())
            {
                result["majorGridLines"] = majorGridLines;
            }

            var majorTicks = MajorTicks.Serialize();
            if (majorTicks.Any())
            {
                result["majorTicks"] = majorTicks;
            }

            var minorGridLines = MinorGridLines.Serialize();
            if (minorGridLines.Any())
            {
                result["minorGridLines"] = minorGridLines;
            }

            var minorTicks = MinorTicks.Serialize();
            if (minorTicks.Any())
            {
                result["minorTicks"] = minorTicks;
            }

            // ToList runs each band's Serialize once; two bands give plotBands: [ {...}, {...} ],
            // and no bands leave the key out.
            var plotBands = PlotBands.Select(band => band.Serialize()).ToList();
            if (plotBands.Any())
            {
                result["plotBands"] = plotBands;
            }

            var title = Title.Serialize();
            if (title.Any())
            {
                result["title"] = title;
            }

            return result;
        }
    }
}
