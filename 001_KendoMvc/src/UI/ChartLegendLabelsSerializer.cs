/*
 * Serializes legend labels entirely through the shared labels base.
 */
namespace Kendo.Mvc.UI
{
    internal class ChartLegendLabelsSerializer : ChartLabelsBase
    {
        public ChartLegendLabelsSerializer(ChartLegendLabels Labels) : base(Labels) { }
    }
}
