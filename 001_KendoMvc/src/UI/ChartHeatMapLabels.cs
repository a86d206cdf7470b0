namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The labels of the cells of a heat map series.
    /// </summary>
    public class ChartHeatMapLabels : ChartPointLabels
    {
        public override IChartSerializer CreateSerializer()
        {
            return new ChartHeatMapLabelsSerializer(this);
        }
    }
}
