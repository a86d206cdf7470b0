/*
 * Serializes a radar area series by reusing the area series base output, then overriding the type
 * to radarArea and attaching line settings only when the line serializer yields any entries.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    internal class ChartRadarAreaSeriesSerializer : ChartAreaSeriesSerializerBase
    {
        protected readonly IChartRadarAreaSeries series;

        public ChartRadarAreaSeriesSerializer(IChartRadarAreaSeries series)
            : base(series)
        {
            this.series = series;
        }

        public override IDictionary<string, object> Serialize()
        {
            IDictionary<string, object> serialized = base.Serialize();

            // Indexer assignment overwrites any type value the base already wrote.
            serialized["type"] = "radarArea";

            IDictionary<string, object> lineSerialized = series.Line.CreateSerializer().Serialize();
            if (lineSerialized.Count > 0)
            {
                serialized.Add("line", lineSerialized);
            }

            return serialized;
        }
    }
}
