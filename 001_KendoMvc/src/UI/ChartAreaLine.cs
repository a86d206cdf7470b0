namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The line of an area: a chart line with a style (normal, step or smooth).
    /// </summary>
    public class ChartAreaLine : ChartLine
    {
        public ChartAreaStyle? Style { get; set; }

        public override IChartSerializer CreateSerializer()
        {
            return new ChartAreaLineSerializer(this);
        }
    }
}
