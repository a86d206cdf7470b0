namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The options every series of the per-type series design has.
    /// </summary>
    public interface IChartSeries
    {
        string Name { get; set; }

        double? Opacity { get; set; }

        string Color { get; set; }

        /// <summary>
        /// A JavaScript function that gives the color of each point; written instead of Color.
        /// </summary>
        ClientHandlerDescriptor ColorHandler { get; set; }

        ChartTooltip Tooltip { get; set; }

        /// <summary>
        /// A JavaScript function that aggregates the values; written instead of Aggregate.
        /// </summary>
        ClientHandlerDescriptor AggregateHandler { get; set; }
    }
}
