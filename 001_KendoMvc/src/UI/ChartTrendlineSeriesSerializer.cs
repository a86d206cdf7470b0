namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Writes a trendline series: its type, the series it is drawn for and its options, each
    /// only when set; labels, markers and trendline only when they hold any option.
    /// </summary>
    internal class ChartTrendlineSeriesSerializer : ChartSeriesSerializerBase
    {
        private readonly IChartTrendlineSeries series;

        public ChartTrendlineSeriesSerializer(IChartTrendlineSeries series) : base(series)
        {
            this.series = series;
        }

        public override IDictionary<string, object> Serialize()
        {
            var result = base.Serialize();

            result["type"] = series.Type.Serialize();

            if (series.For.HasValue())
            {
                result["for"] = series.For;
            }

            if (series.DashType.HasValue)
            {
                result["dashType"] = series.DashType.Serialize();
            }

            if (series.Width.HasValue)
            {
                result["width"] = series.Width;
            }

            AddNested(result, "labels", series.Labels?.CreateSerializer());
            AddNested(result, "markers", series.Markers?.CreateSerializer());
            AddNested(result, "trendline", series.Trendline?.CreateSerializer());

            return result;
        }

        private static void AddNested(IDictionary<string, object> result, string key, IChartSerializer serializer)
        {
            var nested = serializer?.Serialize();
            if (nested != null && nested.Count > 0)
            {
                result[key] = nested;
            }
        }
    }
}
