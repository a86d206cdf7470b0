namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The markers of the points of a series. A fixed z-index and a z-index handler exclude each
    /// other; the handler starts empty.
    /// </summary>
    public class ChartMarkers
    {
        public ChartMarkerShape? Type { get; set; }

        public int? Size { get; set; }

        public bool? Visible { get; set; }

        public ChartElementBorder Border { get; set; } = new ChartElementBorder();

        public double? BorderRadius { get; set; }

        public string Background { get; set; }

        public ClientHandlerDescriptor BackgroundHandler { get; set; }

        public int? Rotation { get; set; }

        public ClientHandlerDescriptor Visual { get; set; }

        public double? ZIndex { get; set; }

        public ClientHandlerDescriptor ZIndexHandler { get; set; } = new ClientHandlerDescriptor();

        public virtual IChartSerializer CreateSerializer()
        {
            return new ChartLineMarkersSerializer(this);
        }
    }
}
