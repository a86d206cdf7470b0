/*
 * Holds the options that linear and radial gauge scales share and writes them into a dictionary
 * for the client. Subclasses override Serialize, call it first and add their own keys to the
 * dictionary it returns. Each nullable option is written only when set, and the major and minor
 * ticks are nested only when their serializer yields any keys.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Holds and writes the options that linear and radial gauge scales share.
    /// </summary>
    public abstract class GaugeScaleBase : IGaugeScale
    {
        public double? Min { get; set; }

        public double? Max { get; set; }

        public double? MajorUnit { get; set; }

        public double? MinorUnit { get; set; }

        public bool? Reverse { get; set; }

        /// <summary>
        /// Get-only and created with the scale, so callers set up the ticks in place and the ticks
        /// are never null.
        /// </summary>
        public GaugeScaleTicks MajorTicks { get; } = new GaugeScaleTicks();

        public GaugeScaleTicks MinorTicks { get; } = new GaugeScaleTicks();

        public virtual IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>();

            if (Min.HasValue)
            {
                json["min"] = Min;
            }

            if (Max.HasValue)
            {
                json["max"] = Max;
            }

            if (MajorUnit.HasValue)
            {
                json["majorUnit"] = MajorUnit;
            }

            if (MinorUnit.HasValue)
            {
                json["minorUnit"] = MinorUnit;
            }

            if (Reverse.HasValue)
            {
                json["reverse"] = Reverse;
            }

            // Ticks are written through the serializer they create rather than through a method of
            // their own; an empty result leaves out the majorTicks key.
            var majorTicks = MajorTicks.CreateSerializer().Serialize();
            if (majorTicks.Any())
            {
                json["majorTicks"] = majorTicks;
            }

            var minorTicks = MinorTicks.CreateSerializer().Serialize();
            if (minorTicks.Any())
            {
                json["minorTicks"] = minorTicks;
            }

            return json;
        }
    }
}
