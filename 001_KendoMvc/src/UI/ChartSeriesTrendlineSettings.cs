namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using Kendo.Mvc.UI.Chart.Serialization;

    /// <summary>
    /// Options specific to the trendline calculation. Forecast has no setter and is created with
    /// the instance, so it is never null.
    /// </summary>
    public class ChartSeriesTrendlineSettings
    {
        public ChartSeriesTrendlineForecastSettings Forecast { get; } = new ChartSeriesTrendlineForecastSettings();

        /// <summary>
        /// The polynomial order. Used only for the Polynomial trendline.
        /// </summary>
        public int? Order { get; set; }
        /// <summary>
        /// The period of the moving average trendline (the number of preceding points to consider).
        /// </summary>
        public int? Period { get; set; }
        /// <summary>
        /// Serialization is left to the separate serializer, which reads Order, Period and
        /// Forecast.
        /// </summary>
        public IChartSerializer CreateSerializer()
        {
            return new ChartSeriesTrendlineSettingsSerializer(this);
        }
    }
}
