namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A radar area series: one value per category, filled to the center.
    /// </summary>
    public class ChartRadarAreaSeries<T> : ChartSeriesBase<T>, IChartRadarAreaSeries where T : class
    {
        public string Member { get; set; }

        public string CategoryMember { get; set; }

        public string ColorMember { get; set; }

        public ChartRadarAreaLine Line { get; set; } = new ChartRadarAreaLine();

        public override IChartSerializer CreateSerializer()
        {
            return new ChartRadarAreaSeriesSerializer(this);
        }
    }
}
