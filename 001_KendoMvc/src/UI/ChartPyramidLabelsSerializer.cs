/*
 * Extends the shared label serialization with the pyramid-only position and align options, each
 * written as a camel-cased enum name.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    internal class ChartPyramidLabelsSerializer : ChartLabelsBase
    {
        private readonly ChartPyramidLabels pyramidLabels;

        public ChartPyramidLabelsSerializer(ChartPyramidLabels pyramidLabels) : base(pyramidLabels)
        {
            this.pyramidLabels = pyramidLabels;
        }

        public override IDictionary<string, object> Serialize()
        {
            IDictionary<string, object> serializedObject = base.Serialize();

            // Position and Align are nullable; unset ones are left out of the output entirely,
            // with no placeholder key, so a labels object with neither set carries only the base
            // entries.
            if (pyramidLabels.Position.HasValue)
            {
                serializedObject.Add("position", pyramidLabels.Position.ToString().ToCamelCase());
            }

            if (pyramidLabels.Align.HasValue)
            {
                serializedObject.Add("align", pyramidLabels.Align.ToString().ToCamelCase());
            }

            return serializedObject;
        }
    }
}
