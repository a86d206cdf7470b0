/*
 * Sets the color, dash type, opacity and width of a series median line on the given container.
 * Each method writes one property and returns this builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesMedianBuilder
    {
        public ChartSeriesMedianBuilder(ChartSeriesMedian container)
        {
            Container = container;
        }

        protected ChartSeriesMedian Container { get; private set; }

        public ChartSeriesMedianBuilder Color(String value)
        {
            Container.Color = value;

            return this;
        }

        public ChartSeriesMedianBuilder DashType(ChartDashType value)
        {
            Container.DashType = value;

            return this;
        }

        /// <summary>
        /// Opacity is not clamped, and a later call replaces an earlier value.
        /// </summary>
        public ChartSeriesMedianBuilder Opacity(Double value)
        {
            Container.Opacity = value;

            return this;
        }

        public ChartSeriesMedianBuilder Width(Double value)
        {
            Container.Width = value;

            return this;
        }
    }
}
