/*
 * Sets the background color string and the opacity of a series legend item's area on the settings
 * object passed in, returning the builder after each call.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesLegendItemAreaSettingsBuilder
    {
        public ChartSeriesLegendItemAreaSettingsBuilder(ChartSeriesLegendItemAreaSettings container)
        {
            Container = container;
        }

        protected ChartSeriesLegendItemAreaSettings Container { get; private set; }

        public ChartSeriesLegendItemAreaSettingsBuilder Background(String value)
        {
            Container.Background = value;

            return this;
        }

        public ChartSeriesLegendItemAreaSettingsBuilder Opacity(Double value)
        {
            // Opacity is stored as given, and this builder does not clamp it to any range.
            Container.Opacity = value;

            return this;
        }
    }
}
