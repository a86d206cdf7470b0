/*
 * Holds an axis's scalar options and its nested settings groups; Serialize writes them all into
 * one dictionary. Scalars get a key only when set. Each settings group serializes itself and is
 * nested through Add only when it produced entries. Plot bands become a list only when there is at
 * least one. The groups and the band list are created with the axis and have no setter, so they
 * are never null here and are changed in place.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// An x axis of a chart, read by its scatter and polar series.
    /// </summary>
    public class ChartXAxis<T> where T : class
    {
        public string Name { get; set; }

        public double? Min { get; set; }

        public double? Max { get; set; }

        public double? MajorUnit { get; set; }

        public string Pane { get; set; }

        public bool? Reverse { get; set; }

        public bool? Visible { get; set; }

        /// <summary>
        /// Serialize does not read Chart.
        /// </summary>
        public Chart<T> Chart { get; set; }

        public ChartXAxisTitleSettings<T> Title { get; } = new ChartXAxisTitleSettings<T>();

        public ChartXAxisLineSettings<T> Line { get; } = new ChartXAxisLineSettings<T>();

        public ChartXAxisMajorGridLinesSettings<T> MajorGridLines { get; } = new ChartXAxisMajorGridLinesSettings<T>();

        public ChartXAxisMajorTicksSettings<T> MajorTicks { get; } = new ChartXAxisMajorTicksSettings<T>();

        public ChartXAxisMinorGridLinesSettings<T> MinorGridLines { get; } = new ChartXAxisMinorGridLinesSettings<T>();

        public ChartXAxisMinorTicksSettings<T> MinorTicks { get; } = new ChartXAxisMinorTicksSettings<T>();

        public ChartXAxisNotesSettings<T> Notes { get; } = new ChartXAxisNotesSettings<T>();

        public List<ChartXAxisPlotBand<T>> PlotBands { get; } = new List<ChartXAxisPlotBand<T>>();

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                result["name"] = Name;
            }

            if (Min.HasValue)
            {
                result["min"] = Min;
            }

            if (Max.HasValue)
            {
                result["max"] = Max;
            }

            if (MajorUnit.HasValue)
            {
                result["majorUnit"] = MajorUnit;
            }

            if (Pane.HasValue())
            {
                result["pane"] = Pane;
            }

            if (Reverse.HasValue)
            {
                result["reverse"] = Reverse;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            // Groups are nested in a fixed sequence: line through notes, then plot bands, then
            // title. Each group is serialized exactly once per call.
            Add("line", Line.Serialize(), result);
            Add("majorGridLines", MajorGridLines.Serialize(), result);
            Add("majorTicks", MajorTicks.Serialize(), result);
            Add("minorGridLines", MinorGridLines.Serialize(), result);
            Add("minorTicks", MinorTicks.Serialize(), result);
            Add("notes", Notes.Serialize(), result);

            if (PlotBands.Any())
            {
                // Each band serializes itself, and the resulting list keeps the order of
                // PlotBands.
                result["plotBands"] = PlotBands.Select(band => band.Serialize()).ToList();
            }

            Add("title", Title.Serialize(), result);

            return result;
        }

        /// <summary>
        /// Keeps empty groups out of the output: a group whose Serialize returns an empty
        /// dictionary adds no key, while a group that returns one entry is stored under its key
        /// with that entry.
        /// </summary>
        private static void Add(string key, Dictionary<string, object> settings, Dictionary<string, object> result)
        {
            // settings must not be null, because Enumerable.Any throws ArgumentNullException on a
            // null source.
            if (settings.Any())
            {
                result[key] = settings;
            }
        }
    }
}
