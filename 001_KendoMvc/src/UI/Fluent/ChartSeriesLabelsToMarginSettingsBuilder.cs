/*
 * Sets the four margin sides of series labels on the shared settings object. Each method writes
 * one side as given, with no range check, and returns the builder so several sides can be set in
 * one chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesLabelsToMarginSettingsBuilder
    {
        public ChartSeriesLabelsToMarginSettingsBuilder(ChartSeriesLabelsToMarginSettings container)
        {
            Container = container;
        }

        protected ChartSeriesLabelsToMarginSettings Container { get; private set; }

        /// <summary>
        /// A side that is never called keeps whatever value the container already held.
        /// </summary>
        public ChartSeriesLabelsToMarginSettingsBuilder Bottom(Double value)
        {
            Container.Bottom = value;

            return this;
        }

        public ChartSeriesLabelsToMarginSettingsBuilder Left(Double value)
        {
            Container.Left = value;

            return this;
        }

        public ChartSeriesLabelsToMarginSettingsBuilder Right(Double value)
        {
            Container.Right = value;

            return this;
        }

        public ChartSeriesLabelsToMarginSettingsBuilder Top(Double value)
        {
            Container.Top = value;

            return this;
        }
    }
}
