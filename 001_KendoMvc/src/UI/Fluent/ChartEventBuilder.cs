/*
 * Records the names of client-side handlers for chart events in the dictionary passed to the base
 * EventBuilder. Each method passes a fixed event key and the handler name to the inherited Handler
 * method, then returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Names the client handlers of chart events.
    /// </summary>
    public class ChartEventBuilder : EventBuilder
    {
        public ChartEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public ChartEventBuilder DataBound(string handler)
        {
            // The key is the client event name string; each method here uses a different one.
            Handler("dataBound", handler);
            return this;
        }

        public ChartEventBuilder Render(string handler)
        {
            Handler("render", handler);
            return this;
        }

        public ChartEventBuilder SeriesClick(string handler)
        {
            Handler("seriesClick", handler);
            return this;
        }

        public ChartEventBuilder SeriesHover(string handler)
        {
            Handler("seriesHover", handler);
            return this;
        }

        public ChartEventBuilder LegendItemClick(string handler)
        {
            Handler("legendItemClick", handler);
            return this;
        }
    }
}
