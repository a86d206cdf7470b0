/*
 * Turns a polar area series into the dictionary sent to the client chart: the scatter base
 * supplies the shared entries, then the type is forced to polarArea and line settings are attached
 * when any exist.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    internal class ChartPolarAreaSeriesSerializer : ChartScatterSeriesSerializerBase
    {
        private readonly IChartPolarAreaSeries series;

        public ChartPolarAreaSeriesSerializer(IChartPolarAreaSeries series)
            : base(series)
        {
            this.series = series;
        }

        public override IDictionary<string, object> Serialize()
        {
            IDictionary<string, object> serialized = base.Serialize();

            // Indexer assignment replaces whatever type value the base already wrote.
            serialized["type"] = "polarArea";

            IDictionary<string, object> lineSerialized = series.Line.CreateSerializer().Serialize();
            if (lineSerialized.Count > 0)
            {
                serialized["line"] = lineSerialized;
            }

            return serialized;
        }
    }
}
