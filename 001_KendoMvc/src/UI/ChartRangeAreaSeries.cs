namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A range area series: the area between the from and to values of each category; its
    /// Orientation picks the horizontal (default) or vertical kind.
    /// </summary>
    public class ChartRangeAreaSeries<T> : ChartSeriesBase<T>, IChartRangeAreaSeries where T : class
    {
        public string FromMember { get; set; }

        public string ToMember { get; set; }

        public string CategoryMember { get; set; }

        public string ColorMember { get; set; }

        public ChartAreaLine Line { get; set; } = new ChartAreaLine();

        public ChartRangeAreaLabels Labels { get; } = new ChartRangeAreaLabels();

        public ChartRangeAreaMarkers Markers { get; set; } = new ChartRangeAreaMarkers();

        public ChartAreaMissingValues? MissingValues { get; set; }

        public ChartSeriesOrientation Orientation { get; set; }

        public override IChartSerializer CreateSerializer()
        {
            return new ChartRangeAreaSeriesSerializer(this);
        }
    }
}
