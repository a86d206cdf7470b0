/*
 * Holds a y axis's scalar options plus its crosshair and labels groups, and Serialize flattens
 * them into one dictionary. Scalars appear only when set, and each group is nested only when its
 * own dictionary has entries.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// A y axis of a chart, read by its scatter and polar series.
    /// </summary>
    public class ChartYAxis<T> where T : class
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

        public ChartYAxisCrosshairSettings<T> Crosshair { get; } = new ChartYAxisCrosshairSettings<T>();

        public ChartYAxisLabelsSettings<T> Labels { get; } = new ChartYAxisLabelsSettings<T>();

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

            // Crosshair and Labels are getter-only and created with the axis, so they are never
            // null here. Each group is serialized once into a local, which is then both tested and
            // stored.
            var crosshair = Crosshair.Serialize();
            if (crosshair.Any())
            {
                result["crosshair"] = crosshair;
            }

            var labels = Labels.Serialize();
            if (labels.Any())
            {
                result["labels"] = labels;
            }

            return result;
        }
    }
}
