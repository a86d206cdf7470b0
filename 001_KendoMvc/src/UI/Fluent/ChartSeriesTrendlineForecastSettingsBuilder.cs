/*
 * Sets how far a series trendline forecast extends by writing the Before and After doubles onto
 * the settings object held in a readonly field. Each call returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class ChartSeriesTrendlineForecastSettingsBuilder
    {
        private readonly ChartSeriesTrendlineForecastSettings settings;

        public ChartSeriesTrendlineForecastSettingsBuilder(ChartSeriesTrendlineForecastSettings settings)
        {
            this.settings = settings;
        }
        
        public ChartSeriesTrendlineForecastSettingsBuilder Before(double value)
        {
            settings.Before = value;

            return this;
        }
        
        public ChartSeriesTrendlineForecastSettingsBuilder After(double value)
        {
            settings.After = value;

            return this;
        }
    }
}
