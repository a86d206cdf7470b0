/*
 * Assigns border color, dash type and width for a category axis crosshair tooltip onto the
 * settings object it wraps, and returns itself so that calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the border of a category axis crosshair tooltip.
    /// </summary>
    public class ChartCategoryAxisCrosshairTooltipBorderSettingsBuilder<T>
        where T : class
    {
        public ChartCategoryAxisCrosshairTooltipBorderSettingsBuilder(ChartCategoryAxisCrosshairTooltipBorderSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// Set once in the constructor; all setters write into this shared object, so the tooltip
        /// that owns it sees the changes.
        /// </summary>
        protected ChartCategoryAxisCrosshairTooltipBorderSettings<T> Container
        {
            get;
            private set;
        }

        public ChartCategoryAxisCrosshairTooltipBorderSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        public ChartCategoryAxisCrosshairTooltipBorderSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        public ChartCategoryAxisCrosshairTooltipBorderSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }
    }
}
