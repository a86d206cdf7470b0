namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The labels of a range area series, with their own labels for the "from" and "to" ends.
    /// </summary>
    public class ChartRangeAreaLabels : ChartPointLabels
    {
        public ChartPointLabels From { get; } = new ChartPointLabels();

        public ChartPointLabels To { get; } = new ChartPointLabels();

        public ChartRangeAreaLabelsPosition? Position { get; set; }

        public override IChartSerializer CreateSerializer()
        {
            return new ChartRangeAreaLabelsSerializer(this);
        }
    }
}
