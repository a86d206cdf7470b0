namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// The base of the per-type series: the common options, and the serializer each kind names.
    /// A chart holds them among its series and writes each through its own serializer.
    /// </summary>
    public abstract class ChartSeriesBase<T> : ChartSeries<T>, IChartSeries where T : class
    {
        protected ChartSeriesBase()
        {
            Tooltip = new ChartTooltip();
        }

        public ClientHandlerDescriptor ColorHandler { get; set; }

        public ChartTooltip Tooltip { get; set; }

        public ClientHandlerDescriptor AggregateHandler { get; set; }

        public abstract IChartSerializer CreateSerializer();

        public override IDictionary<string, object> Serialize()
        {
            return CreateSerializer().Serialize();
        }
    }
}
