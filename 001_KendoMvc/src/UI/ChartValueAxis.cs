/*
 * Holds a numeric axis's options and serializes them itself into a dictionary with a key only for
 * each option that is set. Scalars go in as they are. LabelsFormat is wrapped as a labels object
 * with a single format entry. Plot bands become a list through each band's ToJson, and the title
 * comes from its own serializer and is nested only when non-empty. Title and PlotBands are created
 * with the axis and have no setter, so callers fill them in place.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// A numeric value axis.
    /// </summary>
    public class ChartValueAxis<T> where T : class
    {
        public string Name { get; set; }

        public double? Min { get; set; }

        public double? Max { get; set; }

        public double? MajorUnit { get; set; }

        public string Pane { get; set; }

        public string LabelsFormat { get; set; }

        public bool? Reverse { get; set; }

        public bool? Visible { get; set; }

        public ChartTitle Title { get; } = new ChartTitle();

        public List<ChartPlotBand> PlotBands { get; } = new List<ChartPlotBand>();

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

            if (LabelsFormat.HasValue())
            {
                // Labels carry only a format here: e.g. LabelsFormat "{0:N2}" yields labels
                // holding one entry, format = "{0:N2}".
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

            if (PlotBands.Any())
            {
                // Bands are written in list order; an empty list leaves no plotBands key rather
                // than an empty list.
                result["plotBands"] = PlotBands.Select(band => band.ToJson()).ToList();
            }

            // Title is getter-only and never null, so no check is needed before asking it for a
            // serializer.
            var title = Title.CreateSerializer().Serialize();
            if (title.Any())
            {
                result["title"] = title;
            }

            return result;
        }
    }
}
