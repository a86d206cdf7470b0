/*
 * Sets the four padding sides of series labels directly on the container passed in. Each call
 * stores its double unchanged and returns the builder, so all four sides can be chained in any
 * order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesLabelsToPaddingSettingsBuilder
    {
        public ChartSeriesLabelsToPaddingSettingsBuilder(ChartSeriesLabelsToPaddingSettings container)
        {
            Container = container;
        }

        protected ChartSeriesLabelsToPaddingSettings Container { get; private set; }

        /// <summary>
        /// A later call for the same side overwrites the earlier value, because nothing here
        /// accumulates.
        /// </summary>
        public ChartSeriesLabelsToPaddingSettingsBuilder Bottom(Double value)
        {
            Container.Bottom = value;

            return this;
        }

        public ChartSeriesLabelsToPaddingSettingsBuilder Left(Double value)
        {
            Container.Left = value;

            return this;
        }

        public ChartSeriesLabelsToPaddingSettingsBuilder Right(Double value)
        {
            Container.Right = value;

            return this;
        }

        public ChartSeriesLabelsToPaddingSettingsBuilder Top(Double value)
        {
            Container.Top = value;

            return this;
        }
    }
}
