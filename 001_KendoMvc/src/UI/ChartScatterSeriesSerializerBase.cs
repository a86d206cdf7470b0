namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Writes a series of x/y points as a scatter series; polar kinds write their own type over it.
    /// </summary>
    internal class ChartScatterSeriesSerializerBase : ChartSeriesSerializerBase
    {
        private readonly IScatterSeries series;

        public ChartScatterSeriesSerializerBase(IScatterSeries series) : base(series)
        {
            this.series = series;
        }

        public override IDictionary<string, object> Serialize()
        {
            var result = base.Serialize();

            result["type"] = "scatter";

            if (series.XMember.HasValue())
            {
                result["xField"] = series.XMember;
            }

            if (series.YMember.HasValue())
            {
                result["yField"] = series.YMember;
            }

            if (series.Data != null)
            {
                result["data"] = series.Data;
            }

            return result;
        }
    }
}
