/*
 * Holds the options of a chart category axis and turns them into a dictionary keyed by client
 * option names. Each option is written only when it is set. Each nested group is written only when
 * its own serialization yields at least one entry. Strings pass through the HasValue string check,
 * and nullable values through their HasValue property. The nested settings objects are get-only,
 * created with the axis and never replaced, and each serializes itself. The label format and the
 * label border are merged into a single "labels" entry.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// A category axis: its categories come from a model field or are listed.
    /// </summary>
    public class ChartCategoryAxis<T> where T : class
    {
        public string Name { get; set; }

        public string Field { get; set; }

        public IEnumerable Categories { get; set; }

        public string Type { get; set; }

        public string BaseUnit { get; set; }

        public string LabelsFormat { get; set; }

        public bool? Reverse { get; set; }

        public bool? Visible { get; set; }

        /// <summary>
        /// This is get-only and created with the axis, so callers fill it in place and it is never
        /// null when Serialize reads it.
        /// </summary>
        public ChartTitle Title { get; } = new ChartTitle();

        public List<ChartPlotBand> PlotBands { get; } = new List<ChartPlotBand>();

        public ChartAxisBaseUnitSteps AutoBaseUnitSteps { get; } = new ChartAxisBaseUnitSteps();

        public ChartCategoryAxisLabelsBorderSettings<T> LabelsBorder { get; } = new ChartCategoryAxisLabelsBorderSettings<T>();

        public ChartCategoryAxisCrosshairSettings<T> Crosshair { get; } = new ChartCategoryAxisCrosshairSettings<T>();

        public ChartCategoryAxisRangeLabelsSettings<T> RangeLabels { get; } = new ChartCategoryAxisRangeLabelsSettings<T>();

        public ChartCategoryAxisHighlightSettings Highlight { get; } = new ChartCategoryAxisHighlightSettings();

        public ChartCategoryAxisSelectSettings<T> Select { get; } = new ChartCategoryAxisSelectSettings<T>();

        /// <summary>
        /// The chart of the axis; its settings read the template id prefix from it.
        /// </summary>
        public Chart<T> Chart { get; set; }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                result["name"] = Name;
            }

            if (Field.HasValue())
            {
                result["field"] = Field;
            }

            // Categories are written as given, so an empty list still produces a categories entry.
            // Only null is skipped.
            if (Categories != null)
            {
                result["categories"] = Categories;
            }

            if (Type.HasValue())
            {
                result["type"] = Type;
            }

            if (BaseUnit.HasValue())
            {
                result["baseUnit"] = BaseUnit;
            }

            // Labels gather options from two sources, the format string and the border settings,
            // and are written only when at least one is present. For example, a format "{0:d}"
            // with no border yields labels = { format = "{0:d}" }.
            var labels = new Dictionary<string, object>();
            if (LabelsFormat.HasValue())
            {
                labels["format"] = LabelsFormat;
            }

            var labelsBorder = LabelsBorder.Serialize();
            if (labelsBorder.Any())
            {
                labels["border"] = labelsBorder;
            }

            if (labels.Any())
            {
                result["labels"] = labels;
            }

            // Reverse and Visible are written whenever they are set, so an explicit false is still
            // written. The string options are instead dropped when they fail the HasValue check.
            if (Reverse.HasValue)
            {
                result["reverse"] = Reverse;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            var autoBaseUnitSteps = AutoBaseUnitSteps.Serialize();
            if (autoBaseUnitSteps.Any())
            {
                result["autoBaseUnitSteps"] = autoBaseUnitSteps;
            }

            if (PlotBands.Any())
            {
                // Each plot band becomes its own object through ToJson, kept in list order.
                result["plotBands"] = PlotBands.Select(band => band.ToJson()).ToList();
            }

            // The title goes through a serializer object rather than a Serialize method of its
            // own, and an empty result leaves the key out.
            var title = Title.CreateSerializer().Serialize();
            if (title.Any())
            {
                result["title"] = title;
            }

            var crosshair = Crosshair.Serialize();
            if (crosshair.Any())
            {
                result["crosshair"] = crosshair;
            }

            var rangeLabels = RangeLabels.Serialize();
            if (rangeLabels.Any())
            {
                result["rangeLabels"] = rangeLabels;
            }

            var highlight = Highlight.Serialize();
            if (highlight.Any())
            {
                result["highlight"] = highlight;
            }

            var select = Select.Serialize();
            if (select.Any())
            {
                result["select"] = select;
            }

            return result;
        }
    }
}
