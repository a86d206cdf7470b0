/*
 * Adds the linear-only options (mirror, vertical, labels and range size) to the scale options that
 * the base class builds.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Scale of a linear gauge.
    /// </summary>
    public class GaugeLinearScale : GaugeScaleBase, ILinearScale
    {
        public bool? Mirror { get; set; }

        public bool? Vertical { get; set; }

        public GaugeLinearScaleLabels Labels { get; set; } = new GaugeLinearScaleLabels();

        public double? RangeSize { get; set; }

        public override IDictionary<string, object> Serialize()
        {
            // The base dictionary is extended in place, so a key set here replaces any key of the
            // same name that the base wrote.
            var json = base.Serialize();

            if (Mirror.HasValue)
            {
                json["mirror"] = Mirror;
            }

            if (Vertical.HasValue)
            {
                json["vertical"] = Vertical;
            }

            // Labels starts as an empty instance, and its entries are written only when it returns
            // any.
            var labels = Labels.Serialize();
            if (labels.Any())
            {
                json["labels"] = labels;
            }

            if (RangeSize.HasValue)
            {
                json["rangeSize"] = RangeSize;
            }

            return json;
        }
    }
}
