using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Edits one ChartPlotBand in place; each setter returns the builder for chaining.
    /// </summary>
    public class ChartPlotBandsBuilder
    {
        private readonly ChartPlotBand item;

        public ChartPlotBandsBuilder(ChartPlotBand item)
        {
            this.item = item;
        }

        /// <summary>
        /// The starting value of the plot band. Omit to specify a plot band from the start of the axis.
        /// </summary>
        public ChartPlotBandsBuilder From(object from)
        {
            // Stored as an object without type or range checks; nothing compares it with To, so
            // the order of the two is up to the caller.
            item.From = from;

            return this;
        }

        /// <summary>
        /// The end value of the plot band. Omit to specify a plot band to the end of the axis.
        /// </summary>
        public ChartPlotBandsBuilder To(object to)
        {
            item.To = to;

            return this;
        }

        /// <summary>
        /// The color of the plot band.
        /// </summary>
        public ChartPlotBandsBuilder Color(string color)
        {
            item.Color = color;

            return this;
        }

        /// <summary>
        /// The opacity of the plot band.
        /// </summary>
        public ChartPlotBandsBuilder Opacity(double opacity)
        {
            item.Opacity = opacity;

            return this;
        }

        /// <summary>
        /// The plot band label options.
        /// </summary>
        public ChartPlotBandsBuilder Label(Action<ChartPlotBandLabelBuilder> configurator)
        {
            // The configurator edits the band's existing label object in place.
            configurator(new ChartPlotBandLabelBuilder(item.Label));

            return this;
        }
    }
}
