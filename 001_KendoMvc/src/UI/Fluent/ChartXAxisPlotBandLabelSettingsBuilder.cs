/*
 * Configures the label of an x-axis plot band. Text, alignment, position, colours, font, rotation
 * and visibility are copied into the label settings, Visual wraps a client handler name, and
 * Margin, Padding and Border each open a nested builder on a child settings object. The child
 * builders edit the same label settings in place, so all of it ends up in one object.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the label of a plot band of a chart x axis.
    /// </summary>
    public class ChartXAxisPlotBandLabelSettingsBuilder<T> where T : class
    {
        public ChartXAxisPlotBandLabelSettingsBuilder(ChartXAxisPlotBandLabelSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisPlotBandLabelSettings<T> Container { get; private set; }

        /// <summary>
        /// Align and Position take free strings, stored without checking against a fixed set of
        /// values.
        /// </summary>
        public ChartXAxisPlotBandLabelSettingsBuilder<T> Align(string value)
        {
            Container.Align = value;
            return this;
        }

        public ChartXAxisPlotBandLabelSettingsBuilder<T> Background(string value)
        {
            Container.Background = value;
            return this;
        }

        public ChartXAxisPlotBandLabelSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        public ChartXAxisPlotBandLabelSettingsBuilder<T> Font(string value)
        {
            Container.Font = value;
            return this;
        }

        public ChartXAxisPlotBandLabelSettingsBuilder<T> Position(string value)
        {
            Container.Position = value;
            return this;
        }

        public ChartXAxisPlotBandLabelSettingsBuilder<T> Rotation(double value)
        {
            Container.Rotation = value;
            return this;
        }

        /// <summary>
        /// Text is stored as passed; a null argument sets the property to null.
        /// </summary>
        public ChartXAxisPlotBandLabelSettingsBuilder<T> Text(string value)
        {
            Container.Text = value;
            return this;
        }

        public ChartXAxisPlotBandLabelSettingsBuilder<T> Visible(bool value)
        {
            Container.Visible = value;
            return this;
        }

        /// <summary>
        /// Keeps only the handler name inside a fresh ClientHandlerDescriptor; calling Visual again
        /// replaces the previous descriptor.
        /// </summary>
        public ChartXAxisPlotBandLabelSettingsBuilder<T> Visual(string handler)
        {
            Container.Visual = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        /// <summary>
        /// Margin, Padding and Border follow one pattern: copy the chart reference into the child
        /// settings, build a new child builder around it and run the delegate immediately. The new
        /// builder is not stored, so the delegate is the only place it is used.
        /// </summary>
        public ChartXAxisPlotBandLabelSettingsBuilder<T> Margin(Action<ChartXAxisPlotBandLabelMarginSettingsBuilder<T>> configurator)
        {
            Container.Margin.Chart = Container.Chart;
            configurator(new ChartXAxisPlotBandLabelMarginSettingsBuilder<T>(Container.Margin));
            return this;
        }

        public ChartXAxisPlotBandLabelSettingsBuilder<T> Padding(Action<ChartXAxisPlotBandLabelPaddingSettingsBuilder<T>> configurator)
        {
            Container.Padding.Chart = Container.Chart;
            configurator(new ChartXAxisPlotBandLabelPaddingSettingsBuilder<T>(Container.Padding));
            return this;
        }

        public ChartXAxisPlotBandLabelSettingsBuilder<T> Border(Action<ChartXAxisPlotBandLabelBorderSettingsBuilder<T>> configurator)
        {
            Container.Border.Chart = Container.Chart;
            configurator(new ChartXAxisPlotBandLabelBorderSettingsBuilder<T>(Container.Border));
            return this;
        }
    }
}
