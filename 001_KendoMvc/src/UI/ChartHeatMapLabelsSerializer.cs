/*
 * Serializes heat map chart labels by handing them to the shared labels base and returning its
 * dictionary unchanged.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    internal class ChartHeatMapLabelsSerializer : ChartLabelsBase
    {
        public ChartHeatMapLabelsSerializer(ChartHeatMapLabels heatMapLabels) : base(heatMapLabels) {}

        public override IDictionary<string, object> Serialize()
        {
            return base.Serialize();
        }
    }
}
