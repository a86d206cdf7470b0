namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The labels of the segments of a pyramid or funnel series.
    /// </summary>
    public class ChartPyramidLabels : ChartPointLabels
    {
        public ChartPyramidLabelsAlign? Align { get; set; }

        public ChartPyramidLabelsPosition? Position { get; set; }

        public override IChartSerializer CreateSerializer()
        {
            return new ChartPyramidLabelsSerializer(this);
        }
    }
}
