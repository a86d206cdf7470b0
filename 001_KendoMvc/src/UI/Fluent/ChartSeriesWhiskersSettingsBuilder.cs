/*
 * Sets the color, dash type, opacity and width of a series' whiskers on the container passed in.
 * Each call overwrites one property and returns the builder so the options can be chained.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesWhiskersSettingsBuilder
    {
        public ChartSeriesWhiskersSettingsBuilder(ChartSeriesWhiskersSettings container)
        {
            Container = container;
        }

        protected ChartSeriesWhiskersSettings Container { get; private set; }

        public ChartSeriesWhiskersSettingsBuilder Color(String value)
        {
            Container.Color = value;

            return this;
        }

        public ChartSeriesWhiskersSettingsBuilder DashType(ChartDashType value)
        {
            Container.DashType = value;

            return this;
        }

        public ChartSeriesWhiskersSettingsBuilder Opacity(Double value)
        {
            // Opacity is kept exactly as given, with no clamping.
            Container.Opacity = value;

            return this;
        }

        public ChartSeriesWhiskersSettingsBuilder Width(Double value)
        {
            Container.Width = value;

            return this;
        }
    }
}
