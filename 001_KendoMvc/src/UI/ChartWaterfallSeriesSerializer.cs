/*
 * Starts from the base series serializer's dictionary and adds the waterfall keys on top of it, so
 * any key of the same name set by the base is overwritten.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Writes a waterfall series: its type, and its fields and data only when set.
    /// </summary>
    internal class ChartWaterfallSeriesSerializer : ChartSeriesSerializerBase
    {
        private readonly IChartBoundSeries series;

        public ChartWaterfallSeriesSerializer(IChartBoundSeries series) : base(series)
        {
            this.series = series;
        }

        public override IDictionary<string, object> Serialize()
        {
            var result = base.Serialize();

            // The type is written on every call, even when no field or data is set, and it
            // replaces any type the base wrote.
            result["type"] = "waterfall";

            if (series.Member.HasValue())
            {
                result["field"] = series.Member;
            }

            if (series.CategoryMember.HasValue())
            {
                result["categoryField"] = series.CategoryMember;
            }

            if (series.ColorMember.HasValue())
            {
                result["colorField"] = series.ColorMember;
            }

            // Data is only tested for null, so an empty collection is still sent as data.
            if (series.Data != null)
            {
                result["data"] = series.Data;
            }

            return result;
        }
    }
}
