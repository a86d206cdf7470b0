/*
 * Configures the tooltip shown on a category axis crosshair, writing into the settings object it
 * wraps and returning itself from every method. Scalar options such as colors, font, format,
 * position and template are assigned directly. Border and padding are nested groups: each one
 * copies this tooltip's Chart reference onto the child settings, then hands a child builder over
 * that child to the caller's callback, so edits land in the tooltip's own sub-objects.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the tooltip of a category axis crosshair.
    /// </summary>
    public class ChartCategoryAxisCrosshairTooltipSettingsBuilder<T>
        where T : class
    {
        public ChartCategoryAxisCrosshairTooltipSettingsBuilder(ChartCategoryAxisCrosshairTooltipSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// Set only by the constructor; this builder and its child builders all write into objects
        /// reachable from it.
        /// </summary>
        protected ChartCategoryAxisCrosshairTooltipSettings<T> Container
        {
            get;
            private set;
        }

        public ChartCategoryAxisCrosshairTooltipSettingsBuilder<T> Background(string value)
        {
            this.Container.Background = value;

            return this;
        }

        public ChartCategoryAxisCrosshairTooltipSettingsBuilder<T> Border(Action<ChartCategoryAxisCrosshairTooltipBorderSettingsBuilder<T>> configurator)
        {
            // The Chart is copied before the callback runs, so it is already in place whatever the
            // callback does.
            this.Container.Border.Chart = this.Container.Chart;
            configurator(new ChartCategoryAxisCrosshairTooltipBorderSettingsBuilder<T>(this.Container.Border));

            return this;
        }

        public ChartCategoryAxisCrosshairTooltipSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        public ChartCategoryAxisCrosshairTooltipSettingsBuilder<T> Font(string value)
        {
            this.Container.Font = value;

            return this;
        }

        public ChartCategoryAxisCrosshairTooltipSettingsBuilder<T> Format(string value)
        {
            this.Container.Format = value;

            return this;
        }

        public ChartCategoryAxisCrosshairTooltipSettingsBuilder<T> Padding(Action<ChartCategoryAxisCrosshairTooltipPaddingSettingsBuilder<T>> configurator)
        {
            // Same Chart hand-off as Border, applied to the padding settings.
            this.Container.Padding.Chart = this.Container.Chart;
            configurator(new ChartCategoryAxisCrosshairTooltipPaddingSettingsBuilder<T>(this.Container.Padding));

            return this;
        }

        public ChartCategoryAxisCrosshairTooltipSettingsBuilder<T> Position(string value)
        {
            this.Container.Position = value;

            return this;
        }

        /// <summary>
        /// Template, TemplateId and TemplateHandler each fill a separate property; none of these
        /// setters clears the others.
        /// </summary>
        public ChartCategoryAxisCrosshairTooltipSettingsBuilder<T> Template(string value)
        {
            this.Container.Template = value;

            return this;
        }

        public ChartCategoryAxisCrosshairTooltipSettingsBuilder<T> TemplateId(string value)
        {
            this.Container.TemplateId = value;

            return this;
        }

        public ChartCategoryAxisCrosshairTooltipSettingsBuilder<T> TemplateHandler(string value)
        {
            this.Container.TemplateHandler = value;

            return this;
        }

        public ChartCategoryAxisCrosshairTooltipSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }
    }
}
