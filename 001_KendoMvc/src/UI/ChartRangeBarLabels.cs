namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The labels of a range bar series, with their own labels for the "from" and "to" ends.
    /// </summary>
    public class ChartRangeBarLabels : ChartPointLabels
    {
        public ChartPointLabels From { get; } = new ChartPointLabels();

        public ChartPointLabels To { get; } = new ChartPointLabels();

        public override IChartSerializer CreateSerializer()
        {
            return new ChartRangeBarLabelsSerializer(this);
        }
    }
}
