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
        public StockChartNavigatorCategoryAxisLabelsSettings<T> Labels { get; } = new StockChartNavigatorCategoryAxisLabelsSettings<T>();
        public StockChartNavigatorCategoryAxisLineSettings<T> Line { get; } = new StockChartNavigatorCategoryAxisLineSettings<T>();
        public StockChartNavigatorCategoryAxisMajorGridLinesSettings<T> MajorGridLines { get; } = new StockChartNavigatorCategoryAxisMajorGridLinesSettings<T>();
        public StockChartNavigatorCategoryAxisMajorTicksSettings<T> MajorTicks { get; } = new StockChartNavigatorCategoryAxisMajorTicksSettings<T>();
        public StockChartNavigatorCategoryAxisMinorGridLinesSettings<T> MinorGridLines { get; } = new StockChartNavigatorCategoryAxisMinorGridLinesSettings<T>();
        public StockChartNavigatorCategoryAxisMinorTicksSettings<T> MinorTicks { get; } = new StockChartNavigatorCategoryAxisMinorTicksSettings<T>();
        public StockChartNavigatorCategoryAxisNotesSettings<T> Notes { get; } = new StockChartNavigatorCategoryAxisNotesSettings<T>();

        public StockChart<T> StockChart { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            var LabelsSettings = Labels.Serialize();
            if (LabelsSettings.Any())
            {
                result["labels"] = LabelsSettings;
            }
            var LineSettings = Line.Serialize();
            if (LineSettings.Any())
            {
                result["line"] = LineSettings;
            }
            var MajorGridLinesSettings = MajorGridLines.Serialize();
            if (MajorGridLinesSettings.Any())
            {
                result["majorGridLines"] = MajorGridLinesSettings;
            }
            var MajorTicksSettings = MajorTicks.Serialize();
            if (MajorTicksSettings.Any())
            {
                result["majorTicks"] = MajorTicksSettings;
            }
            var MinorGridLinesSettings = MinorGridLines.Serialize();
            if (MinorGridLinesSettings.Any())
            {
                result["minorGridLines"] = MinorGridLinesSettings;
            }
            var MinorTicksSettings = MinorTicks.Serialize();
            if (MinorTicksSettings.Any())
            {
                result["minorTicks"] = MinorTicksSettings;
            }
            var NotesSettings = Notes.Serialize();
            if (NotesSettings.Any())
            {
                result["notes"] = NotesSettings;
            }

            return result;
        }
    }
}
