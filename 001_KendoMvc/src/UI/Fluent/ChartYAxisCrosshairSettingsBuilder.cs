/*
 * Configures the crosshair of a y axis. Colour, dash type, opacity, visibility and width are
 * assigned to the crosshair settings, and Tooltip passes a nested tooltip builder to a delegate.
 * Every method returns this builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the crosshair of a chart y axis.
    /// </summary>
    public class ChartYAxisCrosshairSettingsBuilder<T> where T : class
    {
        public ChartYAxisCrosshairSettingsBuilder(ChartYAxisCrosshairSettings<T> container)
        {
            Container = container;
        }

        protected ChartYAxisCrosshairSettings<T> Container { get; private set; }

        public ChartYAxisCrosshairSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        public ChartYAxisCrosshairSettingsBuilder<T> DashType(ChartDashType value)
        {
            Container.DashType = value;
            return this;
        }

        /// <summary>
        /// Opacity is stored unchanged; nothing limits it to a range such as 0 to 1, so 1.5 is kept
        /// as 1.5.
        /// </summary>
        public ChartYAxisCrosshairSettingsBuilder<T> Opacity(double value)
        {
            Container.Opacity = value;
            return this;
        }

        public ChartYAxisCrosshairSettingsBuilder<T> Visible(bool value)
        {
            Container.Visible = value;
            return this;
        }

        public ChartYAxisCrosshairSettingsBuilder<T> Width(double value)
        {
            Container.Width = value;
            return this;
        }

        /// <summary>
        /// The tooltip settings receive the crosshair's chart reference before the delegate
        /// configures them through a new builder.
        /// </summary>
        public ChartYAxisCrosshairSettingsBuilder<T> Tooltip(Action<ChartYAxisCrosshairTooltipSettingsBuilder<T>> configurator)
        {
            Container.Tooltip.Chart = Container.Chart;
            configurator(new ChartYAxisCrosshairTooltipSettingsBuilder<T>(Container.Tooltip));
            return this;
        }
    }
}
