namespace Kendo.Mvc.UI
{
    using System.Collections;

    /// <summary>
    /// A heat map series: cells placed by their x and y fields and colored by their value field.
    /// </summary>
    public class ChartHeatMapSeries<T> : ChartSeriesBase<T>, IHeatMapSeries where T : class
    {
        public string xField { get; set; }

        public string yField { get; set; }

        public ChartMarkers Markers { get; set; } = new ChartMarkers();

        public ChartHeatMapLabels Labels { get; set; } = new ChartHeatMapLabels();

        public string PatternField { get; set; }

        public ChartSeriesPatternSettings Pattern { get; set; } = new ChartSeriesPatternSettings();

        public override IChartSerializer CreateSerializer()
        {
            return new ChartHeatMapSeriesSerializer<T>(this);
        }
    }
}
