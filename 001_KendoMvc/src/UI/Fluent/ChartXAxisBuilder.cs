/*
 * Fluent setup of one x axis. Scalar methods write unchecked values onto the axis and return this.
 * Every nested-settings method first copies the axis's Chart onto the nested object, then runs the
 * caller's delegate on a child builder over it. PlotBand does the same for each new band it
 * appends. Because the copy happens at call time, a Chart assigned to the axis later does not
 * reach nested objects configured earlier. It reaches them only when their method is called again.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures an x axis of a chart.
    /// </summary>
    public class ChartXAxisBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartXAxis<T> axis;

        public ChartXAxisBuilder(ChartXAxis<T> axis)
        {
            this.axis = axis;
        }

        public ChartXAxisBuilder<T> Name(string value)
        {
            axis.Name = value;
            return this;
        }

        /// <summary>
        /// Min and Max are stored as given; nothing here compares them or checks them against
        /// MajorUnit.
        /// </summary>
        public ChartXAxisBuilder<T> Min(double value)
        {
            axis.Min = value;
            return this;
        }

        public ChartXAxisBuilder<T> Max(double value)
        {
            axis.Max = value;
            return this;
        }

        public ChartXAxisBuilder<T> MajorUnit(double value)
        {
            axis.MajorUnit = value;
            return this;
        }

        public ChartXAxisBuilder<T> Pane(string value)
        {
            axis.Pane = value;
            return this;
        }

        public ChartXAxisBuilder<T> Reverse(bool value)
        {
            axis.Reverse = value;
            return this;
        }

        public ChartXAxisBuilder<T> Visible(bool value)
        {
            axis.Visible = value;
            return this;
        }

        public ChartXAxisBuilder<T> Title(Action<ChartXAxisTitleSettingsBuilder<T>> configurator)
        {
            // Chart is assigned before the delegate runs, so the child builder and anything it
            // does can already see the axis's chart.
            axis.Title.Chart = axis.Chart;
            configurator(new ChartXAxisTitleSettingsBuilder<T>(axis.Title));
            return this;
        }

        public ChartXAxisBuilder<T> Line(Action<ChartXAxisLineSettingsBuilder<T>> configurator)
        {
            axis.Line.Chart = axis.Chart;
            configurator(new ChartXAxisLineSettingsBuilder<T>(axis.Line));
            return this;
        }

        public ChartXAxisBuilder<T> MajorGridLines(Action<ChartXAxisMajorGridLinesSettingsBuilder<T>> configurator)
        {
            axis.MajorGridLines.Chart = axis.Chart;
            configurator(new ChartXAxisMajorGridLinesSettingsBuilder<T>(axis.MajorGridLines));
            return this;
        }

        public ChartXAxisBuilder<T> MajorTicks(Action<ChartXAxisMajorTicksSettingsBuilder<T>> configurator)
        {
            axis.MajorTicks.Chart = axis.Chart;
            configurator(new ChartXAxisMajorTicksSettingsBuilder<T>(axis.MajorTicks));
            return this;
        }

        public ChartXAxisBuilder<T> MinorGridLines(Action<ChartXAxisMinorGridLinesSettingsBuilder<T>> configurator)
        {
            axis.MinorGridLines.Chart = axis.Chart;
            configurator(new ChartXAxisMinorGridLinesSettingsBuilder<T>(axis.MinorGridLines));
            return this;
        }

        public ChartXAxisBuilder<T> MinorTicks(Action<ChartXAxisMinorTicksSettingsBuilder<T>> configurator)
        {
            axis.MinorTicks.Chart = axis.Chart;
            configurator(new ChartXAxisMinorTicksSettingsBuilder<T>(axis.MinorTicks));
            return this;
        }

        public ChartXAxisBuilder<T> Notes(Action<ChartXAxisNotesSettingsBuilder<T>> configurator)
        {
            axis.Notes.Chart = axis.Chart;
            configurator(new ChartXAxisNotesSettingsBuilder<T>(axis.Notes));
            return this;
        }

        /// <summary>
        /// Adds a plot band; call it again for each further band.
        /// </summary>
        public ChartXAxisBuilder<T> PlotBand(Action<ChartXAxisPlotBandBuilder<T>> configurator)
        {
            // The band gets the axis's Chart and joins PlotBands before the delegate runs. It
            // remains in the list even if the delegate throws, and repeated calls append bands in
            // call order.
            var band = new ChartXAxisPlotBand<T> { Chart = axis.Chart };
            axis.PlotBands.Add(band);
            configurator(new ChartXAxisPlotBandBuilder<T>(band));
            return this;
        }
    }
}
