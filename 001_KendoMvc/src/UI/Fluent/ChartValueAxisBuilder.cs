/*
 * Fluent setup of one value axis. Scalar methods write unchecked values onto the axis and return
 * this for chaining. Title has two overloads that edit the same Title object: a text-only shortcut
 * and a full ChartTitleBuilder. PlotBand appends a fresh band to the axis list on every call.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections;

    /// <summary>
    /// Configures a value axis of a chart.
    /// </summary>
    public class ChartValueAxisBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartValueAxis<T> axis;

        public ChartValueAxisBuilder(ChartValueAxis<T> axis)
        {
            this.axis = axis;
        }

        public ChartValueAxisBuilder<T> Name(string value)
        {
            axis.Name = value;
            return this;
        }

        /// <summary>
        /// Min and Max are stored as given and nothing here compares them, so Min(10).Max(5) keeps
        /// both values exactly as passed.
        /// </summary>
        public ChartValueAxisBuilder<T> Min(double value)
        {
            axis.Min = value;
            return this;
        }

        public ChartValueAxisBuilder<T> Max(double value)
        {
            axis.Max = value;
            return this;
        }

        public ChartValueAxisBuilder<T> MajorUnit(double value)
        {
            axis.MajorUnit = value;
            return this;
        }

        public ChartValueAxisBuilder<T> Pane(string value)
        {
            axis.Pane = value;
            return this;
        }

        public ChartValueAxisBuilder<T> LabelsFormat(string value)
        {
            axis.LabelsFormat = value;
            return this;
        }

        public ChartValueAxisBuilder<T> Reverse(bool value)
        {
            axis.Reverse = value;
            return this;
        }

        public ChartValueAxisBuilder<T> Visible(bool value)
        {
            axis.Visible = value;
            return this;
        }

        /// <summary>
        /// Writes only Text on the existing Title. The other overload edits the same object, so
        /// Title("Sales") then Title(t =&gt; t.Text("Units")) ends with Units, and the other title
        /// fields are kept.
        /// </summary>
        public ChartValueAxisBuilder<T> Title(string text)
        {
            axis.Title.Text = text;
            return this;
        }

        public ChartValueAxisBuilder<T> Title(Action<ChartTitleBuilder> configurator)
        {
            configurator(new ChartTitleBuilder(axis.Title));
            return this;
        }

        /// <summary>
        /// Adds a plot band; call it again for each further band.
        /// </summary>
        public ChartValueAxisBuilder<T> PlotBand(Action<ChartPlotBandsBuilder> configurator)
        {
            // The band is added to PlotBands before the delegate runs. It stays in the list even
            // if the delegate throws, and two calls yield two bands in call order.
            var band = new ChartPlotBand();
            axis.PlotBands.Add(band);
            configurator(new ChartPlotBandsBuilder(band));
            return this;
        }
    }
}
