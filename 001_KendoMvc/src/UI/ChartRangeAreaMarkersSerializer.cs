/*
 * Serializes range area markers on top of the line marker serializer, adding nested from and to
 * marker sections for the two ends of the range. Each section comes from its own serializer and is
 * attached only when it holds at least one entry.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    internal class ChartRangeAreaMarkersSerializer : ChartLineMarkersSerializer
    {
        private readonly ChartRangeAreaMarkers rangeAreaMarkers;

        public ChartRangeAreaMarkersSerializer(ChartRangeAreaMarkers rangeAreaMarkers) : base(rangeAreaMarkers)
        {
            this.rangeAreaMarkers = rangeAreaMarkers;
        }

        public override IDictionary<string, object> Serialize()
        {
            IDictionary<string, object> serializedObject = base.Serialize();

            var fromSerialized = rangeAreaMarkers.From.CreateSerializer().Serialize();

            // An empty section means nothing was configured for that end, so no key is written.
            if (fromSerialized.Count > 0)
            {
                serializedObject.Add("from", fromSerialized);
            }

            var toSerialized = rangeAreaMarkers.To.CreateSerializer().Serialize();

            if (toSerialized.Count > 0)
            {
                serializedObject.Add("to", toSerialized);
            }

            return serializedObject;
        }
    }
}
