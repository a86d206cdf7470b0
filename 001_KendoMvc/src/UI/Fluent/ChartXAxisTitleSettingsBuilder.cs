/*
 * Configures the title of an x axis. Appearance and text values are copied straight into the title
 * settings, and Visual stores a client handler name. Margin, Padding and Border hand nested
 * builders to delegates after giving each child settings object the title's chart reference. Every
 * method returns this builder, so a title is usually set up in one chained call.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the title of a chart x axis.
    /// </summary>
    public class ChartXAxisTitleSettingsBuilder<T> where T : class
    {
        public ChartXAxisTitleSettingsBuilder(ChartXAxisTitleSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisTitleSettings<T> Container { get; private set; }

        public ChartXAxisTitleSettingsBuilder<T> Background(string value)
        {
            Container.Background = value;
            return this;
        }

        public ChartXAxisTitleSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        public ChartXAxisTitleSettingsBuilder<T> Font(string value)
        {
            Container.Font = value;
            return this;
        }

        /// <summary>
        /// Rotation is kept as any double with no normalisation, so -90 and 270 remain distinct
        /// stored values.
        /// </summary>
        public ChartXAxisTitleSettingsBuilder<T> Rotation(double value)
        {
            Container.Rotation = value;
            return this;
        }

        public ChartXAxisTitleSettingsBuilder<T> Text(string value)
        {
            Container.Text = value;
            return this;
        }

        public ChartXAxisTitleSettingsBuilder<T> Visible(bool value)
        {
            Container.Visible = value;
            return this;
        }

        /// <summary>
        /// Wraps the handler name in a new ClientHandlerDescriptor. The name is not checked, and a
        /// later call replaces the descriptor.
        /// </summary>
        public ChartXAxisTitleSettingsBuilder<T> Visual(string handler)
        {
            Container.Visual = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        public ChartXAxisTitleSettingsBuilder<T> Position(ChartAxisTitlePosition value)
        {
            Container.Position = value;
            return this;
        }

        /// <summary>
        /// Chart is assigned before the delegate runs, so the margin settings refer to the same
        /// chart as the title while the delegate sets them; Padding and Border below do the same.
        /// </summary>
        public ChartXAxisTitleSettingsBuilder<T> Margin(Action<ChartXAxisTitleMarginSettingsBuilder<T>> configurator)
        {
            Container.Margin.Chart = Container.Chart;
            configurator(new ChartXAxisTitleMarginSettingsBuilder<T>(Container.Margin));
            return this;
        }

        public ChartXAxisTitleSettingsBuilder<T> Padding(Action<ChartXAxisTitlePaddingSettingsBuilder<T>> configurator)
        {
            Container.Padding.Chart = Container.Chart;
            configurator(new ChartXAxisTitlePaddingSettingsBuilder<T>(Container.Padding));
            return this;
        }

        public ChartXAxisTitleSettingsBuilder<T> Border(Action<ChartXAxisTitleBorderSettingsBuilder<T>> configurator)
        {
            Container.Border.Chart = Container.Chart;
            configurator(new ChartXAxisTitleBorderSettingsBuilder<T>(Container.Border));
            return this;
        }
    }
}
