/*
 * Configures a y axis of a chart by writing name, range, major unit, pane, direction and
 * visibility into the axis object it wraps. It also opens crosshair and label builders through
 * delegates. Each method returns this builder, so axis options chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures a y axis of a chart.
    /// </summary>
    public class ChartYAxisBuilder<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// The axis is held in a readonly field, so this builder edits one axis for its whole life.
        /// </summary>
        private readonly ChartYAxis<T> axis;

        public ChartYAxisBuilder(ChartYAxis<T> axis)
        {
            this.axis = axis;
        }

        public ChartYAxisBuilder<T> Name(string value)
        {
            axis.Name = value;
            return this;
        }

        /// <summary>
        /// Min and Max are set separately with no cross-check, so Min(10).Max(5) stores both values
        /// as given.
        /// </summary>
        public ChartYAxisBuilder<T> Min(double value)
        {
            axis.Min = value;
            return this;
        }

        public ChartYAxisBuilder<T> Max(double value)
        {
            axis.Max = value;
            return this;
        }

        public ChartYAxisBuilder<T> MajorUnit(double value)
        {
            axis.MajorUnit = value;
            return this;
        }

        public ChartYAxisBuilder<T> Pane(string value)
        {
            axis.Pane = value;
            return this;
        }

        public ChartYAxisBuilder<T> Reverse(bool value)
        {
            axis.Reverse = value;
            return this;
        }

        public ChartYAxisBuilder<T> Visible(bool value)
        {
            axis.Visible = value;
            return this;
        }

        /// <summary>
        /// Crosshair and Labels copy the axis's chart reference into the child settings before
        /// running the delegate, so the nested settings share it.
        /// </summary>
        public ChartYAxisBuilder<T> Crosshair(Action<ChartYAxisCrosshairSettingsBuilder<T>> configurator)
        {
            axis.Crosshair.Chart = axis.Chart;
            configurator(new ChartYAxisCrosshairSettingsBuilder<T>(axis.Crosshair));
            return this;
        }

        public ChartYAxisBuilder<T> Labels(Action<ChartYAxisLabelsSettingsBuilder<T>> configurator)
        {
            axis.Labels.Chart = axis.Chart;
            configurator(new ChartYAxisLabelsSettingsBuilder<T>(axis.Labels));
            return this;
        }
    }
}
