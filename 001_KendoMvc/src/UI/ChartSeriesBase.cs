namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The base of the per-type series: the common options, and the serializer each kind names.
    /// </summary>
    public abstract class ChartSeriesBase<T> : IChartSeries where T : class
    {
        protected ChartSeriesBase()
        {
            Tooltip = new ChartTooltip();
        }

        public string Name { get; set; }

        public double? Opacity { get; set; }

        public string Color { get; set; }

        public ClientHandlerDescriptor ColorHandler { get; set; }

        public ChartTooltip Tooltip { get; set; }

        public ClientHandlerDescriptor AggregateHandler { get; set; }

        public abstract IChartSerializer CreateSerializer();
    }
}
