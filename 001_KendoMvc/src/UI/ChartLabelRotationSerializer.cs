/*
 * Serializes axis label rotation into a dictionary holding only the settings that are set.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Infrastructure;

    internal class ChartLabelRotationSerializer : IChartSerializer
    {
        private readonly ChartAxisLabelsRotation labelRotation;

        public ChartLabelRotationSerializer(ChartAxisLabelsRotation labelRotation)
        {
            this.labelRotation = labelRotation;
        }

        public IDictionary<string, object> Serialize()
        {
            var serialized = new Dictionary<string, object>();

            // Align is written as its enum name in lower case, and only when it has a value. Angle
            // is written as is whenever it is not null.
            FluentDictionary.For(serialized)
                .Add("align", labelRotation.Align.ToString().ToLowerInvariant(), () => labelRotation.Align.HasValue)
                .Add("angle", labelRotation.Angle, () => labelRotation.Angle != null);

            return serialized;
        }
    }
}
