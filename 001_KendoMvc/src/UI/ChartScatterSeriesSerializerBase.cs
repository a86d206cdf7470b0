namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Writes a series of x/y points as a scatter series; polar kinds write their own type over it.
    /// </summary>
    internal class ChartScatterSeriesSerializerBase : ChartSeriesSerializerBase
    {
        public ChartScatterSeriesSerializerBase(IScatterSeries series) : base(series)
        {
        }

        public override IDictionary<string, object> Serialize()
        {
            var result = base.Serialize();

            result["type"] = "scatter";

            return result;
        }
    }
}
