/*
 * Sets the color, dash type, opacity and width of a series mean line on the container passed in.
 * Each call overwrites one property and returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesMeanBuilder
    {
        public ChartSeriesMeanBuilder(ChartSeriesMean container)
        {
            Container = container;
        }

        protected ChartSeriesMean Container { get; private set; }

        public ChartSeriesMeanBuilder Color(String value)
        {
            Container.Color = value;

            return this;
        }

        public ChartSeriesMeanBuilder DashType(ChartDashType value)
        {
            Container.DashType = value;

            return this;
        }

        public ChartSeriesMeanBuilder Opacity(Double value)
        {
            Container.Opacity = value;

            return this;
        }

        public ChartSeriesMeanBuilder Width(Double value)
        {
            // Width is stored as given, so zero or negative values reach the container unchanged.
            Container.Width = value;

            return this;
        }
    }
}
