namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A pyramid or funnel series (its Type): segments of the values of its field or data.
    /// </summary>
    public class ChartPyramidSeries<T> : ChartSeriesBase<T>, IChartPyramidSeries where T : class
    {
        public string Member { get; set; }

        public string CategoryMember { get; set; }

        public string ColorMember { get; set; }

        public string VisibleInLegendMember { get; set; }

        /// <summary>
        /// True unless set; the serializer writes it only when false.
        /// </summary>
        public bool DynamicHeight { get; set; } = true;

        public double SegmentSpacing { get; set; }

        public ChartPyramidLabels Labels { get; set; } = new ChartPyramidLabels();

        public ChartElementBorder Border { get; set; } = new ChartElementBorder();

        public ClientHandlerDescriptor Visual { get; set; }

        public string PatternField { get; set; }

        public ChartSeriesPatternSettings Pattern { get; set; } = new ChartSeriesPatternSettings();

        public override IChartSerializer CreateSerializer()
        {
            return new ChartPyramidSeriesSerializer(this);
        }
    }
}
