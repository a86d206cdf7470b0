/*
 * Writes the four padding sides of a category axis crosshair tooltip into the settings object it
 * wraps; each setter returns the builder, so sides can be chained in any order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the padding of a category axis crosshair tooltip.
    /// </summary>
    public class ChartCategoryAxisCrosshairTooltipPaddingSettingsBuilder<T>
        where T : class
    {
        public ChartCategoryAxisCrosshairTooltipPaddingSettingsBuilder(ChartCategoryAxisCrosshairTooltipPaddingSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// Set once in the constructor; every side setter changes this object, and sides never
        /// called keep whatever value it already holds.
        /// </summary>
        protected ChartCategoryAxisCrosshairTooltipPaddingSettings<T> Container
        {
            get;
            private set;
        }

        public ChartCategoryAxisCrosshairTooltipPaddingSettingsBuilder<T> Bottom(double value)
        {
            this.Container.Bottom = value;

            return this;
        }

        public ChartCategoryAxisCrosshairTooltipPaddingSettingsBuilder<T> Left(double value)
        {
            this.Container.Left = value;

            return this;
        }

        public ChartCategoryAxisCrosshairTooltipPaddingSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;

            return this;
        }

        public ChartCategoryAxisCrosshairTooltipPaddingSettingsBuilder<T> Top(double value)
        {
            this.Container.Top = value;

            return this;
        }
    }
}
