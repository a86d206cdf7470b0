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

        public ChartTitle Title { get; } = new ChartTitle();

        public List<ChartPlotBand> PlotBands { get; } = new List<ChartPlotBand>();

        public ChartAxisBaseUnitSteps AutoBaseUnitSteps { get; } = new ChartAxisBaseUnitSteps();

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

            if (LabelsFormat.HasValue())
            {
                result["labels"] = new Dictionary<string, object> { { "format", LabelsFormat } };
            }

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
                result["plotBands"] = PlotBands.Select(band => band.ToJson()).ToList();
            }

            var title = Title.CreateSerializer().Serialize();
            if (title.Any())
            {
                result["title"] = title;
            }

            return result;
        }
    }
}
