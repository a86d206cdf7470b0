/*
 * Writes crosshair options into the ChartCategoryAxisCrosshairSettings<T> it wraps, and returns
 * itself from each setter for chaining. Plain values are assigned directly. The tooltip group is
 * configured through a callback on a child builder over the crosshair's own Tooltip object.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the crosshair of a chart category axis.
    /// </summary>
    public class ChartCategoryAxisCrosshairSettingsBuilder<T>
        where T : class
    {
        public ChartCategoryAxisCrosshairSettingsBuilder(ChartCategoryAxisCrosshairSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// Set only by the constructor; subclasses may read it but cannot replace it.
        /// </summary>
        protected ChartCategoryAxisCrosshairSettings<T> Container
        {
            get;
            private set;
        }

        public ChartCategoryAxisCrosshairSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        public ChartCategoryAxisCrosshairSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        public ChartCategoryAxisCrosshairSettingsBuilder<T> Opacity(double value)
        {
            this.Container.Opacity = value;

            return this;
        }

        public ChartCategoryAxisCrosshairSettingsBuilder<T> Tooltip(Action<ChartCategoryAxisCrosshairTooltipSettingsBuilder<T>> configurator)
        {
            // Passes on the Chart that the axis builder copied into this crosshair, so that the
            // tooltip's border and padding builders can pass it on in turn.
            this.Container.Tooltip.Chart = this.Container.Chart;
            configurator(new ChartCategoryAxisCrosshairTooltipSettingsBuilder<T>(this.Container.Tooltip));

            return this;
        }

        public ChartCategoryAxisCrosshairSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }

        public ChartCategoryAxisCrosshairSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }
    }
}
