/*
 * Serializes range bar labels by adding to the shared label output a from section and a to
 * section, one for each end of a bar's range. Each is built by its own serializer and nested only
 * when it produced entries.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    internal class ChartRangeBarLabelsSerializer : ChartLabelsBase
    {
        private readonly ChartRangeBarLabels rangeBarLabels;

        public ChartRangeBarLabelsSerializer(ChartRangeBarLabels rangeBarLabels) : base(rangeBarLabels)
        {
            this.rangeBarLabels = rangeBarLabels;
        }

        public override IDictionary<string, object> Serialize()
        {
            IDictionary<string, object> serializedObject = base.Serialize();

            // From

            var fromSerialized = rangeBarLabels.From.CreateSerializer().Serialize();

            // Skipping empty sections keeps unconfigured ends out of the output.
            if (fromSerialized.Count > 0)
            {
                serializedObject.Add("from", fromSerialized);
            }

            // To

            var toSerialized = rangeBarLabels.To.CreateSerializer().Serialize();

            if (toSerialized.Count > 0)
            {
                serializedObject.Add("to", toSerialized);
            }

            return serializedObject;
        }
    }
}
