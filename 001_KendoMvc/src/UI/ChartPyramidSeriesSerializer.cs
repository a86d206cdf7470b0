/*
 * Builds the client configuration for a pyramid series. The base serializer's dictionary is
 * extended with the series type, binding field names, data, border and visual entries, each paired
 * with a predicate. Nested labels and pattern dictionaries are then added only when they contain
 * at least one entry. ShouldSerializeBorder supplies the border predicate from the series border
 * state.
 */
using System.Collections;
using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    internal class ChartPyramidSeriesSerializer : ChartSeriesSerializerBase
    {
        private readonly IChartPyramidSeries series;

        public ChartPyramidSeriesSerializer(IChartPyramidSeries series) : base(series)
        {
            this.series = series;
        }

        public override IDictionary<string, object> Serialize()
        {
            IDictionary<string, object> serializedObject = base.Serialize();

            // The dynamicHeight predicate is true only when the flag is false, and the
            // segmentSpacing predicate is false for 0, so dynamicHeight is written only as false
            // and segmentSpacing only when nonzero.
            FluentDictionary
                .For(serializedObject)

                .Add("type", series.Type)
                .Add("dynamicHeight", series.DynamicHeight, () => !series.DynamicHeight)
                .Add("segmentSpacing", series.SegmentSpacing, () => series.SegmentSpacing != 0)
                .Add("field", series.Member, () => series.Member != null)
                .Add("categoryField", series.CategoryMember, () => series.CategoryMember != null)
                .Add("colorField", series.ColorMember, () => series.ColorMember != null)
                .Add("visibleInLegendField", series.VisibleInLegendMember, () => series.VisibleInLegendMember != null)
                .Add("data", series.Data, () => series.Data != null)
                .Add("border", series.Border.CreateSerializer().Serialize(), ShouldSerializeBorder)
                .Add("visual", series.Visual, () => series.Visual != null)
                .Add("patternField", series.PatternField, () => series.PatternField.HasValue());

            IDictionary<string, object> labelsSerialized = series.Labels.CreateSerializer().Serialize();

            if (labelsSerialized.Count > 0)
            {
                serializedObject.Add("labels", labelsSerialized);
            }

            // Pattern serializes itself directly rather than through CreateSerializer, and an
            // empty result adds no key.
            IDictionary<string, object> patternSerialized = series.Pattern.Serialize();
            if (patternSerialized.Count > 0)
            {
                serializedObject.Add("pattern", patternSerialized);
            }

            return serializedObject;
        }

        /// <summary>
        /// True when any of color, width or dash type is set; the border dictionary passed
        /// alongside this predicate is built regardless of its result.
        /// </summary>
        private bool ShouldSerializeBorder()
        {
            return series.Border.Color.HasValue() || series.Border.Width.HasValue || series.Border.DashType.HasValue;
        }
    }
}
