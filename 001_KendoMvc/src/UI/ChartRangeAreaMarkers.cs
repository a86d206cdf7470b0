namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The markers of a range area series, with their own markers for the "from" and "to" ends.
    /// </summary>
    public class ChartRangeAreaMarkers : ChartMarkers
    {
        public ChartMarkers From { get; } = new ChartMarkers();

        public ChartMarkers To { get; } = new ChartMarkers();

        public override IChartSerializer CreateSerializer()
        {
            return new ChartRangeAreaMarkersSerializer(this);
        }
    }
}
