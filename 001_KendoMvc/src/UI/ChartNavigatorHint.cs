namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The hint the navigator shows while its selection is dragged.
    /// </summary>
    public class ChartNavigatorHint
    {
        public bool? Visible { get; set; }

        public string Template { get; set; }

        public string Format { get; set; }

        public IChartSerializer CreateSerializer()
        {
            return new ChartNavigatorHintSerializer(this);
        }
    }
}
