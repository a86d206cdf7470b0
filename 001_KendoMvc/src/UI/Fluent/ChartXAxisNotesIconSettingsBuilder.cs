/*
 * Configures the icon drawn for x-axis notes. Plain setters copy background, size, type and
 * visibility into the icon settings, and Border hands a nested border builder to a caller-supplied
 * delegate. All methods return this builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the icon of the notes of a chart x axis.
    /// </summary>
    public class ChartXAxisNotesIconSettingsBuilder<T> where T : class
    {
        public ChartXAxisNotesIconSettingsBuilder(ChartXAxisNotesIconSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisNotesIconSettings<T> Container { get; private set; }

        public ChartXAxisNotesIconSettingsBuilder<T> Background(string value)
        {
            Container.Background = value;
            return this;
        }

        public ChartXAxisNotesIconSettingsBuilder<T> Size(double value)
        {
            Container.Size = value;
            return this;
        }

        public ChartXAxisNotesIconSettingsBuilder<T> Type(string value)
        {
            Container.Type = value;
            return this;
        }

        public ChartXAxisNotesIconSettingsBuilder<T> Visible(bool value)
        {
            Container.Visible = value;
            return this;
        }

        /// <summary>
        /// Copies the chart reference down to the border settings before the delegate runs, so the
        /// nested settings point at the same chart as the icon. The delegate is invoked at once and
        /// its builder is not kept.
        /// </summary>
        public ChartXAxisNotesIconSettingsBuilder<T> Border(Action<ChartXAxisNotesIconBorderSettingsBuilder<T>> configurator)
        {
            Container.Border.Chart = Container.Chart;
            configurator(new ChartXAxisNotesIconBorderSettingsBuilder<T>(Container.Border));
            return this;
        }
    }
}
