/*
 * Serializes a range area series, whose points carry a from and a to value. The base dictionary
 * gains the orientation-dependent type, field bindings and data. Nested line, labels and markers
 * dictionaries are then attached only when non-empty, and finally the aggregate, as either a
 * handler or a named function.
 */
using System.Collections;
using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    internal class ChartRangeAreaSeriesSerializer : ChartSeriesSerializerBase
    {
        protected readonly IChartRangeAreaSeries series;

        public ChartRangeAreaSeriesSerializer(IChartRangeAreaSeries series)
            : base(series)
        {
            this.series = series;
        }

        public override IDictionary<string, object> Serialize()
        {
            IDictionary<string, object> serializedObject = base.Serialize();

            FluentDictionary
                .For(serializedObject)
                .Add("type", (series.Orientation == ChartSeriesOrientation.Horizontal) ? "rangeArea" : "verticalRangeArea")
                .Add("fromField", series.FromMember, () => series.FromMember.HasValue())
                .Add("toField", series.ToMember, () => series.ToMember.HasValue())
                .Add("categoryField", series.CategoryMember, () => series.CategoryMember.HasValue())
                .Add("colorField", series.ColorMember, () => series.ColorMember.HasValue())
                .Add("data", series.Data, () => series.Data != null)
                .Add("missingValues", series.MissingValues.ToString().ToLowerInvariant(), () => series.MissingValues.HasValue);

            IDictionary<string, object> lineSerialized = series.Line.CreateSerializer().Serialize();
            if (lineSerialized.Count > 0)
            {
                serializedObject.Add("line", lineSerialized);
            }

            IDictionary<string, object> labelsSerialized = series.Labels.CreateSerializer().Serialize();
            if (labelsSerialized.Count > 0)
            {
                serializedObject.Add("labels", labelsSerialized);
            }

            IDictionary<string, object> markersSerialized = series.Markers.CreateSerializer().Serialize();
            if (markersSerialized.Count > 0)
            {
                serializedObject.Add("markers", markersSerialized);
            }

            // A handler takes precedence: when both are set only the handler is written, and the
            // enum Aggregate is emitted as a camel-cased name only in its absence.
            if (series.AggregateHandler != null)
                serializedObject.Add("aggregate", series.AggregateHandler);
            else if (series.Aggregate.HasValue)
                serializedObject.Add("aggregate", series.Aggregate.ToString().ToCamelCase());

            return serializedObject;
        }
    }
}
