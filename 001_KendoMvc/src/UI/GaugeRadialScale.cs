/*
 * Adds the radial-only options, start and end angles and range size and distance, to the
 * dictionary the base scale builds, then nests the labels' own dictionary under "labels".
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Scale of a radial gauge.
    /// </summary>
    public class GaugeRadialScale : GaugeScaleBase, IRadialScale
    {
        public double? EndAngle { get; set; }

        public double? StartAngle { get; set; }

        public double? RangeSize { get; set; }

        public double? RangeDistance { get; set; }

        public GaugeRadialScaleLabels Labels { get; set; } = new GaugeRadialScaleLabels();

        public override IDictionary<string, object> Serialize()
        {
            // Starts from the shared min, max, units, reverse and ticks keys, so these radial keys
            // are added on top of them.
            var json = base.Serialize();

            if (EndAngle.HasValue)
            {
                json["endAngle"] = EndAngle;
            }

            if (StartAngle.HasValue)
            {
                json["startAngle"] = StartAngle;
            }

            if (RangeSize.HasValue)
            {
                json["rangeSize"] = RangeSize;
            }

            if (RangeDistance.HasValue)
            {
                json["rangeDistance"] = RangeDistance;
            }

            var labels = Labels.Serialize();
            // When no label option is set, the labels dictionary is empty and no labels key is
            // written.
            if (labels.Any())
            {
                json["labels"] = labels;
            }

            return json;
        }
    }
}
