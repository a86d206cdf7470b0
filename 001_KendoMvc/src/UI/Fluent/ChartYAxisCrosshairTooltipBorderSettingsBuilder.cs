/*
 * Writes the colour, dash type and width of the border around a y-axis crosshair tooltip into the
 * settings passed in; each method returns this builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the border of the crosshair tooltip of a chart y axis.
    /// </summary>
    public class ChartYAxisCrosshairTooltipBorderSettingsBuilder<T> where T : class
    {
        /// <summary>
        /// Holds the given border settings by reference, so every setter changes that object
        /// directly and the caller sees the result.
        /// </summary>
        public ChartYAxisCrosshairTooltipBorderSettingsBuilder(ChartYAxisCrosshairTooltipBorderSettings<T> container)
        {
            Container = container;
        }

        protected ChartYAxisCrosshairTooltipBorderSettings<T> Container { get; private set; }

        public ChartYAxisCrosshairTooltipBorderSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        public ChartYAxisCrosshairTooltipBorderSettingsBuilder<T> DashType(ChartDashType value)
        {
            Container.DashType = value;
            return this;
        }

        public ChartYAxisCrosshairTooltipBorderSettingsBuilder<T> Width(double value)
        {
            Container.Width = value;
            return this;
        }
    }
}
