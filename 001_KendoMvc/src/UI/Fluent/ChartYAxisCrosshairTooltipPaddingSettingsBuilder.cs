/*
 * Sets the four padding sides of a y-axis crosshair tooltip, each method assigning one side of the
 * container and returning this builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the padding of the crosshair tooltip of a chart y axis.
    /// </summary>
    public class ChartYAxisCrosshairTooltipPaddingSettingsBuilder<T> where T : class
    {
        public ChartYAxisCrosshairTooltipPaddingSettingsBuilder(ChartYAxisCrosshairTooltipPaddingSettings<T> container)
        {
            Container = container;
        }

        protected ChartYAxisCrosshairTooltipPaddingSettings<T> Container { get; private set; }

        /// <summary>
        /// Sides are set one at a time: Left(3).Right(3) changes two sides and leaves Top and
        /// Bottom as the container already held them. No value is range-checked.
        /// </summary>
        public ChartYAxisCrosshairTooltipPaddingSettingsBuilder<T> Bottom(double value)
        {
            Container.Bottom = value;
            return this;
        }

        public ChartYAxisCrosshairTooltipPaddingSettingsBuilder<T> Left(double value)
        {
            Container.Left = value;
            return this;
        }

        public ChartYAxisCrosshairTooltipPaddingSettingsBuilder<T> Right(double value)
        {
            Container.Right = value;
            return this;
        }

        public ChartYAxisCrosshairTooltipPaddingSettingsBuilder<T> Top(double value)
        {
            Container.Top = value;
            return this;
        }
    }
}
