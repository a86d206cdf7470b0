namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A polar area series: points of angle (x) and distance (y), filled to the center.
    /// </summary>
    public class ChartPolarAreaSeries<T> : ChartSeriesBase<T>, IChartPolarAreaSeries where T : class
    {
        public string XMember { get; set; }

        public string YMember { get; set; }

        public ChartPolarAreaLine Line { get; set; } = new ChartPolarAreaLine();

        public override IChartSerializer CreateSerializer()
        {
            return new ChartPolarAreaSeriesSerializer(this);
        }
    }
}
