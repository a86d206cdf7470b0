/*
 * Configures a fill pattern for a series. The colors are strings, the sizes are doubles and the
 * pattern kind is a ChartSeriesPattern value, all written directly onto the container. Each method
 * returns the builder, so the options can be chained.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesPatternSettingsBuilder
    {
        public ChartSeriesPatternSettingsBuilder(ChartSeriesPatternSettings container)
        {
            Container = container;
        }

        protected ChartSeriesPatternSettings Container { get; private set; }

        public ChartSeriesPatternSettingsBuilder Background(String value)
        {
            Container.Background = value;

            return this;
        }

        public ChartSeriesPatternSettingsBuilder Color(String value)
        {
            Container.Color = value;

            return this;
        }

        public ChartSeriesPatternSettingsBuilder Gap(Double value)
        {
            // Gap, Radius, Size and Width are written without range checks, so zero or negative
            // values reach the container unchanged.
            Container.Gap = value;

            return this;
        }

        public ChartSeriesPatternSettingsBuilder Radius(Double value)
        {
            Container.Radius = value;

            return this;
        }

        public ChartSeriesPatternSettingsBuilder Size(Double value)
        {
            Container.Size = value;

            return this;
        }

        public ChartSeriesPatternSettingsBuilder Width(Double value)
        {
            Container.Width = value;

            return this;
        }

        public ChartSeriesPatternSettingsBuilder Type(ChartSeriesPattern value)
        {
            // Type takes only ChartSeriesPattern values and has no handler alternative.
            Container.Type = value;

            return this;
        }
    }
}
