namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A line of a chart element (error bars, highlights) written by its own serializer.
    /// </summary>
    public class ChartLine : ChartLineBase
    {
        public ChartLine()
        {
        }

        public ChartLine(int width, string color, ChartDashType dashType, bool visible)
            : base(width, color, dashType, visible)
        {
        }

        public override IChartSerializer CreateSerializer()
        {
            return new ChartLineSerializer(this);
        }
    }
}
