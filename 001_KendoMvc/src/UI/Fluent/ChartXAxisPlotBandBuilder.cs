/*
 * Configures one plot band of an x axis. Colour, opacity and the From and To bounds are written
 * into the band, and Label hands a label builder to a delegate after sharing the chart reference
 * with the label settings.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures a plot band of a chart x axis.
    /// </summary>
    public class ChartXAxisPlotBandBuilder<T> where T : class
    {
        public ChartXAxisPlotBandBuilder(ChartXAxisPlotBand<T> container)
        {
            Container = container;
        }

        protected ChartXAxisPlotBand<T> Container { get; private set; }

        public ChartXAxisPlotBandBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        /// <summary>
        /// From and To take object, so any value is stored as given. Nothing checks its type or
        /// that From lies below To, so From(5).To(2) keeps both numbers unchanged.
        /// </summary>
        public ChartXAxisPlotBandBuilder<T> From(object value)
        {
            Container.From = value;
            return this;
        }

        public ChartXAxisPlotBandBuilder<T> Opacity(double value)
        {
            Container.Opacity = value;
            return this;
        }

        public ChartXAxisPlotBandBuilder<T> To(object value)
        {
            Container.To = value;
            return this;
        }

        public ChartXAxisPlotBandBuilder<T> Label(Action<ChartXAxisPlotBandLabelSettingsBuilder<T>> configurator)
        {
            Container.Label.Chart = Container.Chart;
            configurator(new ChartXAxisPlotBandLabelSettingsBuilder<T>(Container.Label));
            return this;
        }
    }
}
