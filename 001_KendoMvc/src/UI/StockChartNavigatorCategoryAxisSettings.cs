/*
 * Serializes the category axis of the stock chart navigator. Each of its seven children (labels,
 * line, major and minor grid lines, major and minor ticks, notes) is serialized in turn and nested
 * under its camel-case key only when its dictionary is non-empty. Labels is itself built the same
 * way from its own children, so an untouched tree of options collapses to an empty dictionary at
 * every level. The public Serialize delegates to the virtual SerializeSettings, which a subclass
 * may override.
 */
using System.Collections.Generic;
using System.Linq;


namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Category axis options of the stock chart navigator; each child is written only when set.
    /// </summary>
    public class StockChartNavigatorCategoryAxisSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// The children are created once with the axis settings and can't be replaced, only
        /// configured in place.
        /// </summary>
        public StockChartNavigatorCategoryAxisLabelsSettings<T> Labels { get; } = new StockChartNavigatorCategoryAxisLabelsSettings<T>();
        public StockChartNavigatorCategoryAxisLineSettings<T> Line { get; } = new StockChartNavigatorCategoryAxisLineSettings<T>();
        public StockChartNavigatorCategoryAxisMajorGridLinesSettings<T> MajorGridLines { get; } = new StockChartNavigatorCategoryAxisMajorGridLinesSettings<T>();
        public StockChartNavigatorCategoryAxisMajorTicksSettings<T> MajorTicks { get; } = new StockChartNavigatorCategoryAxisMajorTicksSettings<T>();
        public StockChartNavigatorCategoryAxisMinorGridLinesSettings<T> MinorGridLines { get; } = new StockChartNavigatorCategoryAxisMinorGridLinesSettings<T>();
        public StockChartNavigatorCategoryAxisMinorTicksSettings<T> MinorTicks { get; } = new StockChartNavigatorCategoryAxisMinorTicksSettings<T>();
        public StockChartNavigatorCategoryAxisNotesSettings<T> Notes { get; } = new StockChartNavigatorCategoryAxisNotesSettings<T>();

        public StockChart<T> StockChart { get; set; }

        /// <summary>
        /// Each call builds a new dictionary from the current state of the children, so settings
        /// changed after one call appear in the next.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            var labelsSettings = Labels.Serialize();
            // The same Any check guards every child. For example, if only MajorTicks holds
            // options, the result has the single key "majorTicks"; if no child holds any, the
            // result is empty.
            if (labelsSettings.Any())
            {
                result["labels"] = labelsSettings;
            }
            var lineSettings = Line.Serialize();
            if (lineSettings.Any())
            {
                result["line"] = lineSettings;
            }
            var majorGridLinesSettings = MajorGridLines.Serialize();
            if (majorGridLinesSettings.Any())
            {
                result["majorGridLines"] = majorGridLinesSettings;
            }
            var majorTicksSettings = MajorTicks.Serialize();
            if (majorTicksSettings.Any())
            {
                result["majorTicks"] = majorTicksSettings;
            }
            var minorGridLinesSettings = MinorGridLines.Serialize();
            if (minorGridLinesSettings.Any())
            {
                result["minorGridLines"] = minorGridLinesSettings;
            }
            var minorTicksSettings = MinorTicks.Serialize();
            if (minorTicksSettings.Any())
            {
                result["minorTicks"] = minorTicksSettings;
            }
            var notesSettings = Notes.Serialize();
            if (notesSettings.Any())
            {
                result["notes"] = notesSettings;
            }

            return result;
        }
    }
}
