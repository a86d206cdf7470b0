namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Chart.Serialization;

    /// <summary>
    /// Forecast range for a trendline. The class holds no serialization logic itself; the
    /// serializer it creates reads Before and After.
    /// </summary>
    public class ChartSeriesTrendlineForecastSettings
    {
        /// <summary>
        /// Forecasts a specified number of points before the first available point.
        /// </summary>
        public double? Before { get; set; }
        /// <summary>
        /// Forecasts a specified number of points after the last available point.
        /// </summary>
        public double? After { get; set; }
        public IChartSerializer CreateSerializer()
        {
            return new ChartSeriesTrendlineForecastSettingsSerializer(this);
        }
    }
}
