/*
 * Configures a series trendline. Order and Period store integers on the settings object, and
 * Forecast passes the existing settings.Forecast object to a forecast builder for the caller's
 * action.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesTrendlineSettingsBuilder
    {
        /// <summary>
        /// This field is private and readonly, unlike the protected Container property of the other
        /// builders here, so subclasses cannot reach it.
        /// </summary>
        private readonly ChartSeriesTrendlineSettings settings;

        public ChartSeriesTrendlineSettingsBuilder(ChartSeriesTrendlineSettings settings)
        {
            this.settings = settings;
        }

        public ChartSeriesTrendlineSettingsBuilder Order(int value)
        {
            settings.Order = value;

            return this;
        }

        public ChartSeriesTrendlineSettingsBuilder Period(int value)
        {
            settings.Period = value;

            return this;
        }

        public ChartSeriesTrendlineSettingsBuilder Forecast(Action<ChartSeriesTrendlineForecastSettingsBuilder> configurator)
        {
            configurator(new ChartSeriesTrendlineForecastSettingsBuilder(settings.Forecast));

            return this;
        }
    }
}
