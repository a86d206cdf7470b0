/*
 * Configures a sparkline through a fluent chain in which every method returns the same builder.
 * Type, plain values and point width are written straight onto the component. Series, axes, chart
 * area, tooltip and theme are passed on to a private ChartBuilder that was created over that same
 * component. Both paths change one sparkline object, and no call depends on another having run
 * first.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Configures a <see cref="Sparkline{T}"/>.
    /// </summary>
    public class SparklineBuilder<T> : WidgetBuilderBase<Sparkline<T>, SparklineBuilder<T>> where T : class
    {
        /// <summary>
        /// Created once in the constructor from the component the base builder also holds. It is
        /// never replaced, so every forwarded call reaches the same ChartBuilder.
        /// </summary>
        private readonly ChartBuilder<T> chart;

        public SparklineBuilder(Sparkline<T> component)
            : base(component)
        {
            chart = new ChartBuilder<T>(component);
        }

        public SparklineBuilder<T> Type(string value)
        {
            Component.Type = value;
            return this;
        }

        /// <summary>
        /// The plain values to draw.
        /// </summary>
        public SparklineBuilder<T> Data(IEnumerable values)
        {
            // The untyped sequence is stored by reference and not enumerated here, so a null or
            // empty sequence is accepted without any check.
            Component.Values = values;
            return this;
        }

        /// <summary>
        /// The width is stored as given, with no range check, so zero or negative values pass
        /// through unchanged.
        /// </summary>
        public SparklineBuilder<T> PointWidth(double value)
        {
            Component.PointWidth = value;
            return this;
        }

        public SparklineBuilder<T> Series(Action<ChartSeriesFactory<T>> configurator)
        {
            chart.Series(configurator);
            return this;
        }

        public SparklineBuilder<T> CategoryAxis(Action<ChartCategoryAxisBuilder<T>> configurator)
        {
            chart.CategoryAxis(configurator);
            return this;
        }

        public SparklineBuilder<T> ValueAxis(Action<ChartValueAxisBuilder<T>> configurator)
        {
            chart.ValueAxis(configurator);
            return this;
        }

        public SparklineBuilder<T> ChartArea(Action<ChartAreaBuilder> configurator)
        {
            chart.ChartArea(configurator);
            return this;
        }

        public SparklineBuilder<T> Tooltip(Action<ChartTooltipBuilder> configurator)
        {
            chart.Tooltip(configurator);
            return this;
        }

        public SparklineBuilder<T> Theme(string value)
        {
            chart.Theme(value);
            return this;
        }
    }
}
