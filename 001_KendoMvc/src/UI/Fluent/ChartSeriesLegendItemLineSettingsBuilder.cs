/*
 * Sets the color string, dash type and opacity of a series legend item's line on the container.
 * Each call overwrites one property and returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesLegendItemLineSettingsBuilder
    {
        public ChartSeriesLegendItemLineSettingsBuilder(ChartSeriesLegendItemLineSettings container)
        {
            Container = container;
        }

        protected ChartSeriesLegendItemLineSettings Container { get; private set; }

        public ChartSeriesLegendItemLineSettingsBuilder Color(String value)
        {
            Container.Color = value;

            return this;
        }

        public ChartSeriesLegendItemLineSettingsBuilder DashType(ChartDashType value)
        {
            Container.DashType = value;

            return this;
        }

        public ChartSeriesLegendItemLineSettingsBuilder Opacity(Double value)
        {
            // Opacity is written as given, and no range check is made here.
            Container.Opacity = value;

            return this;
        }
    }
}
