namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The labels of a legend in the per-type series design.
    /// </summary>
    public class ChartLegendLabels : ChartPointLabels
    {
        public override IChartSerializer CreateSerializer()
        {
            return new ChartLegendLabelsSerializer(this);
        }
    }
}
