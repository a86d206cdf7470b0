namespace Kendo.Mvc.UI.Chart.Serialization
{
    using System.Collections.Generic;

    /// <summary>
    /// Writes a trendline: its forecast when it has any points, its order and its period, each only
    /// when set.
    /// </summary>
    internal class ChartSeriesTrendlineSettingsSerializer : IChartSerializer
    {
        private readonly ChartSeriesTrendlineSettings trendline;

        public ChartSeriesTrendlineSettingsSerializer(ChartSeriesTrendlineSettings trendline)
        {
            this.trendline = trendline;
        }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            var forecast = trendline.Forecast.CreateSerializer().Serialize();
            if (forecast.Count > 0)
            {
                result["forecast"] = forecast;
            }

            if (trendline.Order.HasValue)
            {
                result["order"] = trendline.Order;
            }

            if (trendline.Period.HasValue)
            {
                result["period"] = trendline.Period;
            }

            return result;
        }
    }
}
