namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Writes an area series; radar kinds write their own type over it and add their line.
    /// </summary>
    internal class ChartAreaSeriesSerializerBase : ChartSeriesSerializerBase
    {
        public ChartAreaSeriesSerializerBase(IAreaSeries series) : base(series)
        {
        }

        public override IDictionary<string, object> Serialize()
        {
            var result = base.Serialize();

            result["type"] = "area";

            return result;
        }
    }
}
