namespace Kendo.Mvc.UI.Chart.Serialization
{
    using System.Collections.Generic;

    /// <summary>
    /// Writes the forecast of a trendline: the points before and after the data, each only when set.
    /// </summary>
    internal class ChartSeriesTrendlineForecastSettingsSerializer : IChartSerializer
    {
        private readonly ChartSeriesTrendlineForecastSettings forecast;

        public ChartSeriesTrendlineForecastSettingsSerializer(ChartSeriesTrendlineForecastSettings forecast)
        {
            this.forecast = forecast;
        }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (forecast.Before.HasValue)
            {
                result["before"] = forecast.Before;
            }

            if (forecast.After.HasValue)
            {
                result["after"] = forecast.After;
            }

            return result;
        }
    }
}
