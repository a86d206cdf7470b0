/*
 * Writes border options for a series focus highlight straight onto the settings object given to
 * the constructor. Each method sets one property and returns this same builder, so calls can be
 * chained, and a repeated call overwrites the earlier value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesFocusHighlightBorderSettingsBuilder
    {
        public ChartSeriesFocusHighlightBorderSettingsBuilder(ChartSeriesFocusHighlightBorderSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Subclasses can read this, but only the constructor assigns it. There is no null check,
        /// so a null container fails on the first setter call.
        /// </summary>
        protected ChartSeriesFocusHighlightBorderSettings Container { get; private set; }

        public ChartSeriesFocusHighlightBorderSettingsBuilder Color(string value)
        {
            Container.Color = value;

            return this;
        }

        public ChartSeriesFocusHighlightBorderSettingsBuilder DashType(ChartDashType value)
        {
            Container.DashType = value;

            return this;
        }

        public ChartSeriesFocusHighlightBorderSettingsBuilder Width(Double value)
        {
            Container.Width = value;

            return this;
        }

        public ChartSeriesFocusHighlightBorderSettingsBuilder Opacity(Double value)
        {
            Container.Opacity = value;

            return this;
        }
    }
}
