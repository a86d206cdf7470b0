/*
 * Turns a heat map series into a dictionary for the client chart. It starts from the dictionary
 * built by the shared series base, then adds heat-map keys and nested markers, labels and pattern
 * dictionaries. The base call must come first, because every key here is added to the dictionary
 * it returns.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.Extensions;

    internal class ChartHeatMapSeriesSerializer<T> : ChartSeriesSerializerBase where T : class
    {
        private readonly ChartHeatMapSeries<T> series;

        public ChartHeatMapSeriesSerializer(ChartHeatMapSeries<T> series) : base(series)
        {
            this.series = series;
        }

        public override IDictionary<string, object> Serialize()
        {
            IDictionary<string, object> dictionary = base.Serialize();

            // The type is always written. Each field, the data and the pattern field are written
            // only when their condition holds, so options left unset are omitted.
            FluentDictionary.For(dictionary)
                .Add("type", "heatmap")
                .Add("xField", series.xField, () => series.xField.HasValue())
                .Add("yField", series.yField, () => series.yField.HasValue())
                .Add("field", series.Field, () => series.Field.HasValue())
                .Add("data", series.Data, () => series.Data != null)
                .Add("patternField", series.PatternField, () => series.PatternField.HasValue());

            var markersSerializer = series.Markers.CreateSerializer();
            var markers = markersSerializer.Serialize();

            var labelsSerializer = series.Labels.CreateSerializer();
            var labels = labelsSerializer.Serialize();

            // Empty nested dictionaries are skipped, so markers or labels with nothing set produce
            // no key at all.
            if (markers.Count > 0) dictionary.Add("markers", markers);
            if (labels.Count > 0) dictionary.Add("labels", labels);

            var pattern = series.Pattern.Serialize();
            if (pattern.Count > 0) dictionary.Add("pattern", pattern);

            return dictionary;
}
    }
}
