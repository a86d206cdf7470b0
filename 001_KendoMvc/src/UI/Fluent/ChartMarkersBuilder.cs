namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the markers of a series.
    /// </summary>
    public class ChartMarkersBuilder : ChartMarkersBuilderBase<ChartMarkersBuilder>
    {
        public ChartMarkersBuilder(ChartMarkers markers) : base(markers)
        {
        }
    }
}
