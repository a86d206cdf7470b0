namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Major or minor ticks of a linear or radial gauge scale.
    /// </summary>
    public class GaugeScaleTicks
    {
        public double? Size { get; set; }

        public double? Width { get; set; }

        public ChartDashType? DashType { get; set; }

        public bool? Visible { get; set; }

        public string Color { get; set; }

        public IChartSerializer CreateSerializer()
        {
            return new GaugeScaleTicksSerializer(this);
        }
    }
}
