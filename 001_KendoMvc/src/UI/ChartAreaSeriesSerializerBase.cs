/*
 * Adds area-specific keys on top of the common series output, mapping the series members to the
 * field names the client reads.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Writes an area series; radar kinds write their own type over it and add their line.
    /// </summary>
    internal class ChartAreaSeriesSerializerBase : ChartSeriesSerializerBase
    {
        private readonly IAreaSeries series;

        public ChartAreaSeriesSerializerBase(IAreaSeries series) : base(series)
        {
            this.series = series;
        }

        public override IDictionary<string, object> Serialize()
        {
            var result = base.Serialize();

            // Set after the base call, so it replaces any type the base wrote.
            result["type"] = "area";

            if (series.Member.HasValue())
            {
                // Member becomes field, CategoryMember becomes categoryField and ColorMember
                // becomes colorField.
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

            // Only null is skipped; an empty collection is still sent.
            if (series.Data != null)
            {
                result["data"] = series.Data;
            }

            return result;
        }
    }
}
