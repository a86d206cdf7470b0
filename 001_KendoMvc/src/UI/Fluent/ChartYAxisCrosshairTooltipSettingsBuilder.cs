/*
 * Configures the tooltip shown on a y-axis crosshair. Text styling, format, position, template
 * sources and visibility are copied into the tooltip settings. Border and Padding open nested
 * builders on child settings after passing down the chart reference. Each method returns this
 * builder, so the tooltip can be set up in one chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the crosshair tooltip of a chart y axis.
    /// </summary>
    public class ChartYAxisCrosshairTooltipSettingsBuilder<T> where T : class
    {
        public ChartYAxisCrosshairTooltipSettingsBuilder(ChartYAxisCrosshairTooltipSettings<T> container)
        {
            Container = container;
        }

        protected ChartYAxisCrosshairTooltipSettings<T> Container { get; private set; }

        public ChartYAxisCrosshairTooltipSettingsBuilder<T> Background(string value)
        {
            Container.Background = value;
            return this;
        }

        public ChartYAxisCrosshairTooltipSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        public ChartYAxisCrosshairTooltipSettingsBuilder<T> Font(string value)
        {
            Container.Font = value;
            return this;
        }

        /// <summary>
        /// The format string is stored as given; it is not parsed or validated here.
        /// </summary>
        public ChartYAxisCrosshairTooltipSettingsBuilder<T> Format(string value)
        {
            Container.Format = value;
            return this;
        }

        /// <summary>
        /// Position is a free string rather than an enum, so any text is accepted.
        /// </summary>
        public ChartYAxisCrosshairTooltipSettingsBuilder<T> Position(string value)
        {
            Container.Position = value;
            return this;
        }

        /// <summary>
        /// Template, TemplateId and TemplateHandler fill three separate properties; setting one
        /// leaves the others untouched, so more than one may be set at once.
        /// </summary>
        public ChartYAxisCrosshairTooltipSettingsBuilder<T> Template(string value)
        {
            Container.Template = value;
            return this;
        }

        public ChartYAxisCrosshairTooltipSettingsBuilder<T> TemplateId(string value)
        {
            Container.TemplateId = value;
            return this;
        }

        public ChartYAxisCrosshairTooltipSettingsBuilder<T> TemplateHandler(string value)
        {
            Container.TemplateHandler = value;
            return this;
        }

        public ChartYAxisCrosshairTooltipSettingsBuilder<T> Visible(bool value)
        {
            Container.Visible = value;
            return this;
        }

        /// <summary>
        /// Chart is copied into the border settings first, so the delegate works on settings tied
        /// to the same chart as this tooltip; Padding below follows the same steps.
        /// </summary>
        public ChartYAxisCrosshairTooltipSettingsBuilder<T> Border(Action<ChartYAxisCrosshairTooltipBorderSettingsBuilder<T>> configurator)
        {
            Container.Border.Chart = Container.Chart;
            configurator(new ChartYAxisCrosshairTooltipBorderSettingsBuilder<T>(Container.Border));
            return this;
        }

        public ChartYAxisCrosshairTooltipSettingsBuilder<T> Padding(Action<ChartYAxisCrosshairTooltipPaddingSettingsBuilder<T>> configurator)
        {
            Container.Padding.Chart = Container.Chart;
            configurator(new ChartYAxisCrosshairTooltipPaddingSettingsBuilder<T>(Container.Padding));
            return this;
        }
    }
}
