/*
 * Serializes range area labels: the shared label settings come from the base, then separate from
 * and to label sections for the two ends of each range are nested only when non-empty, followed by
 * an optional position.
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    internal class ChartRangeAreaLabelsSerializer : ChartLabelsBase
    {
        private readonly ChartRangeAreaLabels rangeAreaLabels;

        public ChartRangeAreaLabelsSerializer(ChartRangeAreaLabels rangeAreaLabels) : base(rangeAreaLabels)
        {
            this.rangeAreaLabels = rangeAreaLabels;
        }

        public override IDictionary<string, object> Serialize()
        {
            IDictionary<string, object> serializedObject = base.Serialize();

            // From

            var fromSerialized = rangeAreaLabels.From.CreateSerializer().Serialize();

            if (fromSerialized.Count > 0)
            {
                serializedObject.Add("from", fromSerialized);
            }

            var toSerialized = rangeAreaLabels.To.CreateSerializer().Serialize();

            if (toSerialized.Count > 0)
            {
                serializedObject.Add("to", toSerialized);
            }

            // Position is written as the lowercased enum name, so a multi-word member name loses
            // its inner capitals, unlike the camel-cased values produced by the other label
            // serializers in this document.
            if (rangeAreaLabels.Position.HasValue)
            {
                FluentDictionary.For(serializedObject)
                .Add("position", rangeAreaLabels.Position.ToString().ToLower());
            }

            return serializedObject;
        }
    }
}
